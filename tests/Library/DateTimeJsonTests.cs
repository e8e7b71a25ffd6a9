/*
 * Checks UTCDateTime's saved string forms, in-place arithmetic, limits and per-thread time zone,
 * then JsonBase's millisecond time numbers and two JSON document types round-tripped through
 * GetJsonString and GetObject. The time zone test changes a thread-level setting and sets it back
 * to 0 at its end.
 */
using System;
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;
using Xunit;

namespace UCSRelay.Tests
{
    public class DateTimeJsonTests
    {
        public DateTimeJsonTests()
        {
            Assert.NotNull(TestEnvironment.Home);
        }

        [Fact]
        public void UTCDateTime_SavedFormsReadBackAndAddMinutesMovesTheInstance()
        {
            UTCDateTime _Time = new UTCDateTime(new DateTime(2026, 12, 13, 18, 31, 5, 123));
            // The 17 digits are year, month, day, hour, minute, second and three digits of
            // milliseconds, with no separators.
            Assert.Equal("20261213183105123", _Time.SaveDateTimeWithMillisec);
            Assert.Equal("20261213", _Time.SaveDate);
            Assert.Equal(_Time.DateTime, UTCDateTime.Parse(_Time.SaveDateTimeWithMillisec).DateTime);
            // SaveDateTime drops the milliseconds, so reading it back gives a time 123 ms earlier.
            Assert.Equal(_Time.DateTime.AddMilliseconds(-123), new UTCDateTime(_Time.SaveDateTime).DateTime);

            // AddMinutes changes this instance, so the hour moves from 18 to 17.
            _Time.AddMinutes(-60);
            Assert.Equal(17, _Time.DateTime.Hour);
            // Each read of NowDateTime yields a new instance.
            Assert.NotSame(UTCDateTime.NowDateTime, UTCDateTime.NowDateTime);
            Assert.True(UTCDateTime.MinDateTime.DateTime < UTCDateTime.NowDateTime.DateTime);
            Assert.True(UTCDateTime.NowDateTime.DateTime < UTCDateTime.MaxDateTime.DateTime);

            Assert.Throws<UTCDateTimeStringFormatErrorException>(() => UTCDateTime.Parse("2026-12-13 18:31"));
            Assert.Throws<UTCDateTimeRangeErrorException>(() => UTCDateTime.MaxDateTime.AddMinutes(1));
        }

        [Fact]
        public void UTCDateTime_ThreadTimeZoneMinutes()
        {
            // 540 minutes puts the thread nine hours ahead, and the final true marks the input as
            // local, so 09:00 local becomes 00:00 UTC.
            UTCDateTime.ThreadInfo.TimeZoneMinutes = 540;
            UTCDateTime _Local = new UTCDateTime(2026, 1, 1, 9, 0, 0, 0, true);
            Assert.Equal(new DateTime(2026, 1, 1, 0, 0, 0), _Local.DateTime);
            // The 539–541 window allows for the time that passes between the two clock reads.
            Assert.InRange((UTCDateTime.NowLocalDateTime.DateTime - DateTime.UtcNow).TotalMinutes, 539, 541);
            // Offsets of 721 and -721 minutes, one past twelve hours, are expected to be rejected.
            Assert.Throws<UTCDateTimeTimeZoneErrorException>(() => UTCDateTime.ThreadInfo.TimeZoneMinutes = 721);
            Assert.Throws<UTCDateTimeTimeZoneErrorException>(() => UTCDateTime.ThreadInfo.TimeZoneMinutes = -721);
            UTCDateTime.ThreadInfo.TimeZoneMinutes = 0;
        }

        [Fact]
        public void Json_TimeNumbersAndTheirRange()
        {
            UTCDateTime _Time = new UTCDateTime(1970, 1, 1, 0, 0, 1, 500, false);
            // One and a half seconds after the epoch is 1500 milliseconds.
            Assert.Equal(1500, JsonBase.GetTimeNumber(_Time));
            Assert.Equal(_Time.DateTime, JsonBase.GetUTCDateTime(1500).DateTime);
            Assert.Null(JsonBase.GetUTCDateTime_Null(null));
            // A null number maps to InitialDateTime, not to null; GetUTCDateTime_Null is the
            // variant that returns null.
            Assert.Equal(UTCDateTime.InitialDateTime.DateTime, JsonBase.GetUTCDateTime((long?)null).DateTime);
            // Valid time numbers run from zero up to and including MaxTimeNumber.
            Assert.False(JsonBase.CheckTimeNumber(-1));
            Assert.True(JsonBase.CheckTimeNumber(JsonBase.MaxTimeNumber));
            Assert.False(JsonBase.CheckTimeNumber(JsonBase.MaxTimeNumber + 1));
        }

        [Fact]
        public void Json_ErrorAndVersionDocuments()
        {
            // The round trip puts the description in the first element of the Errors list.
            JsonErrorInfo _Error = JsonErrorInfo.GetObject(new JsonErrorInfo("E9202", "cd@X", "Not Found").GetJsonString());
            Assert.Equal("E9202", _Error.ErrorCD);
            Assert.Equal("cd@X", _Error.ErrorValue);
            Assert.Equal("Not Found", _Error.Errors[0].ErrorDescription);
            Assert.Empty(JsonErrorInfo.GetObject("{\"ErrorCD\":\"\",\"Errors\":[]}").Errors);

            JsonCompatibilityVersion _Version = JsonCompatibilityVersion.GetObject("{\"Major\":1,\"Minor\":8,\"Build\":0,\"Revision\":23}");
            // Each of the four parts is written as two digits: 1, 8, 0 and 23 become 01 08 00 23.
            Assert.Equal("01080023", _Version.VersionFixString);
            Assert.Equal("1.8.0.23", _Version.VersionString);
            Assert.Equal("Ver.1.8.0.23", _Version.VersionShortString);
            _Version.Revision = 0;
            // VersionString leaves out a zero revision, while the JSON form still writes it.
            Assert.Equal("1.8.0", _Version.VersionString);
            Assert.Contains("\"Revision\":0", _Version.GetJsonString());
        }
    }
}
