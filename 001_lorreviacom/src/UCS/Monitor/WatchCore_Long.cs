/*
 * Holds one sample of free and total bytes and turns it to and from a BSTRX plain string of four
 * fields in a fixed order: time, milliseconds watched, free, capacity. Both directions use the
 * invariant culture, so text written under one locale parses back under any other.
 */
using System.Globalization;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// One sample of a watched space: when it was taken, over how many milliseconds, the free and
    /// the total bytes.
    /// </summary>
    public class WatchCore_Long
    {
        public UTCDateTime GettingTime { get; private set; }
        public long WatchMilliSeconds { get; private set; }
        public long GettingValue_Free { get; private set; }
        public long GettingValue_Capacity { get; private set; }

        public WatchCore_Long(UTCDateTime inGettingTime, long inWatchMilliSeconds, long inGettingValue_Free, long inGettingValue_Capacity)
        {
            GettingTime = inGettingTime;
            WatchMilliSeconds = inWatchMilliSeconds;
            GettingValue_Free = inGettingValue_Free;
            GettingValue_Capacity = inGettingValue_Capacity;
        }

        /// <summary>
        /// The indexes must match EncodeString's order; swapping 2 and 3 would silently exchange
        /// free and capacity. long.Parse throws on a field that is not a number.
        /// </summary>
        public WatchCore_Long(string inEncodeString)
        {
            BSTRX _BSTRX = new BSTRX(inEncodeString, BSTRX.StringStyle.Plain);
            GettingTime = new UTCDateTime(_BSTRX[0]);
            WatchMilliSeconds = long.Parse(_BSTRX[1], CultureInfo.InvariantCulture);
            GettingValue_Free = long.Parse(_BSTRX[2], CultureInfo.InvariantCulture);
            GettingValue_Capacity = long.Parse(_BSTRX[3], CultureInfo.InvariantCulture);
        }

        public string EncodeString
        {
            // Writes the time with milliseconds, so the string constructor gets back the same
            // UTCDateTime down to the millisecond.
            get { return new BSTRX(new string[] { GettingTime.SaveDateTimeWithMillisec, WatchMilliSeconds.ToString(CultureInfo.InvariantCulture), GettingValue_Free.ToString(CultureInfo.InvariantCulture), GettingValue_Capacity.ToString(CultureInfo.InvariantCulture) }).Plain; }
        }
    }
}
