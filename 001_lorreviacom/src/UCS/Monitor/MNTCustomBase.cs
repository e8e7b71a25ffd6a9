/*
 * Records one custom watch as a monitor record whose own items follow the base items in the BSTRX.
 * The BSTRX constructor reads these fifteen slots and SetItem writes them, both in the same fixed
 * order. The value is kept as a time-weighted total instead of an average, so AppendMonitor can
 * merge records of the same watch by adding totals and watched milliseconds. CustomValue_Average
 * divides the total by the watched time when needed. The two building constructors take either a
 * total or an average, and subclasses give the record type, watcher type and own item count.
 */
using System.Globalization;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// A custom watch's record: its names and keys, status, watch code, and the value as a
    /// time-weighted total over the watched milliseconds with its minimum and maximum. Its own
    /// items: watch start time, order name, key string, value string, keys 1 to 5, status, watch
    /// code, total, minimum, maximum, watched milliseconds.
    /// </summary>
    public abstract class MNTCustomBase : MNTBase
    {
        /// <summary>
        /// The override has its own backing value, which is stored in the first own item.
        /// </summary>
        public override UTCDateTime WatchStartTime { get; protected set; }
        public string CustomOrderName { get; private set; }
        public string CustomKeyString { get; private set; }
        public string CustomValueString { get; private set; }
        /// <summary>
        /// Always exactly five entries: index 0 to 4 holds keys 1 to 5.
        /// </summary>
        public string[] CustomKeys { get; private set; }
        public CustomStatusCode CustomStatus { get; private set; }
        public string CustomWatchCD { get; private set; }
        /// <summary>
        /// The value multiplied by milliseconds: an average of 50 over 60000 ms is a total of
        /// 3000000.
        /// </summary>
        public double CustomValue_Total { get; private set; }
        public float CustomValue_Minimum { get; private set; }
        public float CustomValue_Maximum { get; private set; }
        /// <summary>
        /// Read back from the stored record rather than recomputed, so after merges it is the
        /// summed span.
        /// </summary>
        public double WatchMilliSeconds { get; private set; }

        public virtual float CustomValue_Average
        {
            // Returns 0 when the watched time is zero or negative instead of dividing. For
            // example, a total of 3000000 over 60000 ms gives 50.
            get { return WatchMilliSeconds <= 0 ? 0 : (float)(CustomValue_Total / WatchMilliSeconds); }
        }

        /// <summary>
        /// From the total of the value over the watched time.
        /// </summary>
        protected MNTCustomBase(MonitorRecTypeCode inMonitorRecType, WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, int inOwnItemCount, UTCDateTime inOccurredTime,
            UTCDateTime inWatchStartTime, string inCustomOrderName, string inCustomKeyString, string inCustomValueString,
            string inCustomKey1, string inCustomKey2, string inCustomKey3, string inCustomKey4, string inCustomKey5,
            CustomStatusCode inCustomStatus, string inCustomWatchCD, double inCustomValue_Total, float inCustomValue_Minimum, float inCustomValue_Maximum)
            : base(inMonitorRecType, inWatcherType, NewestVersionBaseItemCount + inOwnItemCount, inOwnerID, inOwnerCD, inNodeID, inOccurredTime)
        {
            WatchStartTime = inWatchStartTime;
            CustomOrderName = inCustomOrderName;
            CustomKeyString = inCustomKeyString;
            CustomValueString = inCustomValueString;
            CustomKeys = new string[] { inCustomKey1, inCustomKey2, inCustomKey3, inCustomKey4, inCustomKey5 };
            CustomStatus = inCustomStatus;
            CustomWatchCD = inCustomWatchCD;
            CustomValue_Total = inCustomValue_Total;
            CustomValue_Minimum = inCustomValue_Minimum;
            CustomValue_Maximum = inCustomValue_Maximum;
            // Both times are dereferenced, so neither may be null. A start of 10:00:00.000 and an
            // occurrence of 10:01:00.000 give 60000, and a start later than the occurrence gives a
            // negative span.
            WatchMilliSeconds = (inOccurredTime.DateTime - inWatchStartTime.DateTime).TotalMilliseconds;
        }

        /// <summary>
        /// From the average of the value over the watched time.
        /// </summary>
        protected MNTCustomBase(MonitorRecTypeCode inMonitorRecType, WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, int inOwnItemCount, UTCDateTime inOccurredTime,
            UTCDateTime inWatchStartTime, string inCustomOrderName, string inCustomKeyString, string inCustomValueString,
            string inCustomKey1, string inCustomKey2, string inCustomKey3, string inCustomKey4, string inCustomKey5,
            CustomStatusCode inCustomStatus, string inCustomWatchCD, float inCustomValue_Average, float inCustomValue_Minimum, float inCustomValue_Maximum)
            : this(inMonitorRecType, inWatcherType, inOwnerID, inOwnerCD, inNodeID, inOwnItemCount, inOccurredTime,
                inWatchStartTime, inCustomOrderName, inCustomKeyString, inCustomValueString,
                inCustomKey1, inCustomKey2, inCustomKey3, inCustomKey4, inCustomKey5,
                inCustomStatus, inCustomWatchCD, 0d, inCustomValue_Minimum, inCustomValue_Maximum)
        {
            // Runs after the chained constructor has set WatchMilliSeconds, which is why that call
            // passes a total of 0. For example, an average of 50 over 60000 ms stores 3000000,
            // while a zero span stores 0.
            CustomValue_Total = (double)inCustomValue_Average * WatchMilliSeconds;
        }

        /// <summary>
        /// Own items are read by offset from the stored BaseItemCount, so a record written with
        /// fewer base items still lines up. A malformed number makes Parse throw.
        /// </summary>
        protected MNTCustomBase(BSTRX inBSTRX) : base(inBSTRX)
        {
            WatchStartTime = new UTCDateTime(BSTRX[BaseItemCount]);
            CustomOrderName = BSTRX[BaseItemCount + 1];
            CustomKeyString = BSTRX[BaseItemCount + 2];
            CustomValueString = BSTRX[BaseItemCount + 3];
            CustomKeys = new string[] { BSTRX[BaseItemCount + 4], BSTRX[BaseItemCount + 5], BSTRX[BaseItemCount + 6], BSTRX[BaseItemCount + 7], BSTRX[BaseItemCount + 8] };
            CustomStatus = (CustomStatusCode)int.Parse(BSTRX[BaseItemCount + 9]);
            CustomWatchCD = BSTRX[BaseItemCount + 10];
            CustomValue_Total = double.Parse(BSTRX[BaseItemCount + 11], CultureInfo.InvariantCulture);
            CustomValue_Minimum = float.Parse(BSTRX[BaseItemCount + 12], CultureInfo.InvariantCulture);
            CustomValue_Maximum = float.Parse(BSTRX[BaseItemCount + 13], CultureInfo.InvariantCulture);
            WatchMilliSeconds = double.Parse(BSTRX[BaseItemCount + 14], CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes the same fifteen slots in the same order the BSTRX constructor reads them;
        /// changing one side alone shifts every later item.
        /// </summary>
        public override void SetItem()
        {
            BSTRX[BaseItemCount] = WatchStartTime.SaveDateTimeWithMillisec;
            BSTRX[BaseItemCount + 1] = CustomOrderName;
            BSTRX[BaseItemCount + 2] = CustomKeyString;
            BSTRX[BaseItemCount + 3] = CustomValueString;
            for (int _i = 0; _i < 5; _i++)
            {
                BSTRX[BaseItemCount + 4 + _i] = CustomKeys[_i];
            }
            BSTRX[BaseItemCount + 9] = ((int)CustomStatus).ToString();
            BSTRX[BaseItemCount + 10] = CustomWatchCD;
            // "R" with the invariant culture lets Parse read back the same value, always with '.'
            // as the decimal point.
            BSTRX[BaseItemCount + 11] = CustomValue_Total.ToString("R", CultureInfo.InvariantCulture);
            BSTRX[BaseItemCount + 12] = CustomValue_Minimum.ToString("R", CultureInfo.InvariantCulture);
            BSTRX[BaseItemCount + 13] = CustomValue_Maximum.ToString("R", CultureInfo.InvariantCulture);
            BSTRX[BaseItemCount + 14] = WatchMilliSeconds.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Takes the later record's time and status, adds its total and watched time, and widens
        /// the minimum and maximum.
        /// </summary>
        public override void AppendMonitor(MNTBase inMNTBase)
        {
            // The base step moves OccurredTime to the later record's time, while WatchStartTime
            // stays that of the first record.
            base.AppendMonitor(inMNTBase);
            // Throws InvalidCastException if the other record is not a custom record.
            MNTCustomBase _Custom = (MNTCustomBase)inMNTBase;
            CustomStatus = _Custom.CustomStatus;
            CustomValue_Total += _Custom.CustomValue_Total;
            // A total of 3000000 over 60000 ms merged with 6000000 over 60000 ms gives 9000000
            // over 120000, an average of 75.
            WatchMilliSeconds += _Custom.WatchMilliSeconds;
            CustomValue_Minimum = System.Math.Min(CustomValue_Minimum, _Custom.CustomValue_Minimum);
            CustomValue_Maximum = System.Math.Max(CustomValue_Maximum, _Custom.CustomValue_Maximum);
        }

        /// <summary>
        /// A custom watch's messages are those of its watch code.
        /// </summary>
        public override string MessageCD_A { get { return CustomWatchCD + "-A"; } }
        /// <summary>
        /// A watch code of "0070-010" gives "0070-010-A" and "0070-010-B", which is the message
        /// code form Code_MessageCD checks.
        /// </summary>
        public override string MessageCD_B { get { return CustomWatchCD + "-B"; } }

        /// <summary>
        /// %CustomValue% shows the average rather than the total, with up to three decimals:
        /// 50.12345 becomes "50.123" and 50 becomes "50".
        /// </summary>
        public override AlterString[] GetAlterStrings()
        {
            return new AlterString[] {
                new AlterString("%CustomOrderName%", CustomOrderName),
                new AlterString("%CustomKeyString%", CustomKeyString),
                new AlterString("%CustomValueString%", CustomValueString),
                new AlterString("%CustomKey1%", CustomKeys[0]),
                new AlterString("%CustomKey2%", CustomKeys[1]),
                new AlterString("%CustomKey3%", CustomKeys[2]),
                new AlterString("%CustomKey4%", CustomKeys[3]),
                new AlterString("%CustomKey5%", CustomKeys[4]),
                new AlterString("%CustomValue%", CustomValue_Average.ToString("0.###", CultureInfo.InvariantCulture)) };
        }

        /// <summary>
        /// Only the texts and keys are cleaned, not the watch code; calling this before
        /// EncodeString stores the cleaned texts.
        /// </summary>
        public override void CleanupData()
        {
            base.CleanupData();
            CustomOrderName = ConvertMethod.CleanupString(CustomOrderName);
            CustomKeyString = ConvertMethod.CleanupString(CustomKeyString);
            CustomValueString = ConvertMethod.CleanupString(CustomValueString);
            CustomKeys = System.Array.ConvertAll(CustomKeys, ConvertMethod.CleanupString);
        }
    }
}
