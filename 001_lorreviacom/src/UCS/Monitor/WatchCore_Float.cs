/*
 * Holds one float sample and turns it to and from a BSTRX plain string of three fields in a fixed
 * order: time, milliseconds watched and value. Both directions use the invariant culture, so text
 * written under one locale parses back under any other.
 */
using System.Globalization;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// One sample of a watched value: when it was taken, over how many milliseconds, and the value.
    /// </summary>
    public class WatchCore_Float
    {
        public UTCDateTime GettingTime { get; private set; }
        public long WatchMilliSeconds { get; private set; }
        public float GettingValue { get; private set; }

        public WatchCore_Float(UTCDateTime inGettingTime, long inWatchMilliSeconds, float inGettingValue)
        {
            GettingTime = inGettingTime;
            WatchMilliSeconds = inWatchMilliSeconds;
            GettingValue = inGettingValue;
        }

        /// <summary>
        /// The indexes must match EncodeString's order; long.Parse or float.Parse throws if a field
        /// is not a number.
        /// </summary>
        public WatchCore_Float(string inEncodeString)
        {
            BSTRX _BSTRX = new BSTRX(inEncodeString, BSTRX.StringStyle.Plain);
            GettingTime = new UTCDateTime(_BSTRX[0]);
            WatchMilliSeconds = long.Parse(_BSTRX[1], CultureInfo.InvariantCulture);
            GettingValue = float.Parse(_BSTRX[2], CultureInfo.InvariantCulture);
        }

        public string EncodeString
        {
            // The "R" format gives round-trip text, so the string constructor restores the same
            // float.
            get { return new BSTRX(new string[] { GettingTime.SaveDateTimeWithMillisec, WatchMilliSeconds.ToString(CultureInfo.InvariantCulture), GettingValue.ToString("R", CultureInfo.InvariantCulture) }).Plain; }
        }
    }
}
