/*
 * Defines UserException subclasses for UTCDateTime errors, each with a fixed message prefix. Also
 * defines a settings holder with a time-zone offset in minutes and the separator strings for dates
 * and times. The settings start from the configured offset with "-" and ":".
 */
using System;

namespace lorrevia.com.Bridge.Common
{
    #region exceptions
    public class UTCDateTimeStringFormatErrorException : UserException
    {
        public UTCDateTimeStringFormatErrorException() : base("UTCDateTime String Error") { }
        /// <summary>
        /// The offending text is appended after the colon so it shows in the message.
        /// </summary>
        public UTCDateTimeStringFormatErrorException(string inDateTimeString) : base("UTCDateTime String Error:" + inDateTimeString) { }
    }
    public class UTCDateTimeEffectErrorException : UserException
    {
        public UTCDateTimeEffectErrorException(string inMessage) : base("UTCDateTime Effect Error / " + inMessage) { }
    }
    public class UTCDateTimeRangeErrorException : UserException
    {
        public UTCDateTimeRangeErrorException() : base("UTCDateTime Range Error") { }
    }
    public class UTCDateTimeTimeZoneErrorException : UserException
    {
        public UTCDateTimeTimeZoneErrorException() : base("UTCDateTime TimeZone Range Error") { }
    }
    #endregion
    #region info
    public class UTCDateTimeThreadInfo
    {
        /// <summary>
        /// The constructor assigns this field directly from configuration. The setter's range check
        /// therefore applies only to assignments made later.
        /// </summary>
        private int m_TimeZoneMinutes = int.MaxValue;
        private string m_DateSeparateChar;
        private string m_TimeSeparateChar;
        public UTCDateTimeThreadInfo()
        {
            m_TimeZoneMinutes = BRGEnvironments.INIEnvironments.UTCDateTimeTimeZoneMinutes;
            m_DateSeparateChar = "-";
            m_TimeSeparateChar = ":";
        }
        public int TimeZoneMinutes
        {
            get
            {
                return m_TimeZoneMinutes;
            }
            // The accepted range is -720 to +720 minutes inclusive, which is twelve hours either
            // way. For example, 540 is stored and 780 throws.
            set
            {
                if (value < -720)
                {
                    throw new UTCDateTimeTimeZoneErrorException();
                }
                if (value > +720)
                {
                    throw new UTCDateTimeTimeZoneErrorException();
                }
                m_TimeZoneMinutes = value;
            }
        }
        /// <summary>
        /// There is no validation, so null or strings of several characters are stored as given.
        /// </summary>
        public string DateSeparateChar
        {
            get
            {
                return m_DateSeparateChar;
            }
            set
            {
                m_DateSeparateChar = value;
            }
        }
        public string TimeSeparateChar
        {
            get
            {
                return m_TimeSeparateChar;
            }
            set
            {
                m_TimeSeparateChar = value;
            }
        }
    }
    #endregion
}
