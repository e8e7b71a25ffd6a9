using System;
using System.Globalization;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// A point in time kept in UTC. The saved forms are digits only (yyyyMMddHHmmss, with fff for
    /// milliseconds), so they sort as text and fit in a file name; Parse reads both back.
    /// </summary>
    public class UTCDateTime
    {
        private const string c_SaveDateTimeFormat = "yyyyMMddHHmmss";
        private const string c_SaveDateTimeWithMillisecFormat = "yyyyMMddHHmmssfff";

        [ThreadStatic]
        private static UTCDateTimeThreadInfo s_ThreadInfo;

        private DateTime m_DateTime;

        /// <summary>
        /// The time-zone minutes and separators of the current thread, read from the settings on
        /// first use in each thread.
        /// </summary>
        public static UTCDateTimeThreadInfo ThreadInfo
        {
            get
            {
                if (s_ThreadInfo == null)
                {
                    s_ThreadInfo = new UTCDateTimeThreadInfo();
                }
                return s_ThreadInfo;
            }
        }

        public static UTCDateTime NowDateTime { get { return new UTCDateTime(DateTime.UtcNow); } }

        /// <summary>
        /// The current time shifted by the thread's time-zone minutes, for local dates and names.
        /// </summary>
        public static UTCDateTime NowLocalDateTime { get { return new UTCDateTime(DateTime.UtcNow.AddMinutes(ThreadInfo.TimeZoneMinutes)); } }

        public static UTCDateTime MinDateTime { get { return new UTCDateTime(DateTime.MinValue); } }
        public static UTCDateTime MaxDateTime { get { return new UTCDateTime(new DateTime(9999, 12, 31, 23, 59, 59, 999)); } }
        public static UTCDateTime InitialDateTime { get { return new UTCDateTime(new DateTime(1900, 1, 1)); } }

        public static UTCDateTime Parse(string inSaveDateTime)
        {
            return new UTCDateTime(inSaveDateTime);
        }

        public UTCDateTime(DateTime inUTCDateTime)
        {
            m_DateTime = DateTime.SpecifyKind(inUTCDateTime, DateTimeKind.Utc);
        }

        public UTCDateTime(string inSaveDateTime)
        {
            DateTime _DateTime;
            if (inSaveDateTime == null
                || !DateTime.TryParseExact(inSaveDateTime, new string[] { c_SaveDateTimeWithMillisecFormat, c_SaveDateTimeFormat },
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out _DateTime))
            {
                throw new UTCDateTimeStringFormatErrorException(inSaveDateTime);
            }
            m_DateTime = DateTime.SpecifyKind(_DateTime, DateTimeKind.Utc);
        }

        /// <summary>
        /// With inLocalTime the values are read in the thread's time zone and turned into UTC.
        /// </summary>
        public UTCDateTime(int inYear, int inMonth, int inDay, int inHour, int inMinute, int inSecond, int inMillisecond, bool inLocalTime)
        {
            try
            {
                m_DateTime = new DateTime(inYear, inMonth, inDay, inHour, inMinute, inSecond, inMillisecond, DateTimeKind.Utc);
                if (inLocalTime)
                {
                    m_DateTime = m_DateTime.AddMinutes(-ThreadInfo.TimeZoneMinutes);
                }
            }
            catch (ArgumentException)
            {
                throw new UTCDateTimeRangeErrorException();
            }
        }

        public DateTime DateTime { get { return m_DateTime; } }

        public string SaveDateTime { get { return m_DateTime.ToString(c_SaveDateTimeFormat, CultureInfo.InvariantCulture); } }
        public string SaveDateTimeWithMillisec { get { return m_DateTime.ToString(c_SaveDateTimeWithMillisecFormat, CultureInfo.InvariantCulture); } }
        public string SaveDate { get { return m_DateTime.ToString("yyyyMMdd", CultureInfo.InvariantCulture); } }

        /// <summary>
        /// Moves this instance itself; a result outside the DateTime range throws.
        /// </summary>
        public void AddMinutes(int inMinutes)
        {
            try
            {
                m_DateTime = m_DateTime.AddMinutes(inMinutes);
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new UTCDateTimeRangeErrorException();
            }
        }
    }
}
