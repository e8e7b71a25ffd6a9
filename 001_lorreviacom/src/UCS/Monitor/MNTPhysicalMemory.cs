/*
 * Holds a physical-memory reading or aggregate as a monitor record: total capacity plus free-space
 * statistics over a watch window. Values come either from a direct reading, which is stored in a
 * WatchCore_Long through the base class, or from a BSTRX record whose layout depends on its item
 * count. SetItem writes the same layouts back, so a stored record keeps its shape. CapacityBytes
 * and FreeSpaceBytes_Average prefer the latest watch core and otherwise fall back to the parsed
 * aggregates. GetAlterStrings feeds those two values into message placeholders.
 */
using System;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Monitor
{
    //***************************************************************
    //  MNTPhysicalMemoryインスタンスは、物理メモリのデータを取得
    //  します。
    //***************************************************************

    // UCS_MemoryライトデータレコードをMNTPhysicalMemoryインスタンスに変換

    public class MNTPhysicalMemory : MNTBase_WithCore_Long
    {
        //***************************************************************
        //  インスタンス変数
        //***************************************************************

        private long m_CapacityBytes;
        /// <summary>
        /// Sum of free bytes over the watch window. Divided by m_WatchMinutes it gives the average,
        /// so 50,000 over 10 minutes averages 5,000.
        /// </summary>
        private double m_FreeSpaceBytes_Total;
        private long m_FreeSpaceBytes_Min;
        private long m_FreeSpaceBytes_Max;
        /// <summary>
        /// Length in minutes of the window the totals cover. It is also used to derive
        /// WatchStartTime for records that carry no start time.
        /// </summary>
        private double m_WatchMinutes;
        /// <summary>
        /// Usage-based counterparts, filled only for the one Windows watcher layout that stores
        /// used bytes rather than free bytes. SetItem writes them back, so that layout round-trips
        /// unchanged.
        /// </summary>
        private double m_UsageSpaceBytes_Total;
        private long m_UsageSpaceBytes_Min;
        private long m_UsageSpaceBytes_Max;

        //***************************************************************
        //  プロパティ
        //***************************************************************

        public long CapacityBytes
        {
            get
            {
                // When WatchCoreFound is true, the parsed m_CapacityBytes is not consulted.
                if (WatchCoreFound)
                {
                    // WatchCoreの最新値を返す（Ver.01.17.01～）

                    return GetLastWatchCore().GettingValue_Capacity;
                }
                return m_CapacityBytes;
            }
        }

        public double FreeSpaceBytes_Total
        {
            get { return m_FreeSpaceBytes_Total; }
        }

        public long FreeSpaceBytes_Average
        {
            get
            {
                if (WatchCoreFound)
                {
                    // WatchCoreの最新値を返す（Ver.01.17.01～）

                    return GetLastWatchCore().GettingValue_Free;
                }
                // Guards the division below, so a zero-length window reports 0 instead of dividing
                // by zero.
                if (m_WatchMinutes == 0)
                {
                    return 0;
                }

                // The cast truncates toward zero: a total of 50,005 over 10 minutes gives 5,000.5,
                // which becomes 5,000.
                return (long)(m_FreeSpaceBytes_Total / m_WatchMinutes);
            }
        }

        public float FreeSpacePercent_Average
        {
            // Multiplies the average by 100 in long arithmetic, then divides in double; for
            // example, 2,000 free of 8,000 gives 25.0.
            get { return (float)(((double)(FreeSpaceBytes_Average * 100)) / ((double)CapacityBytes)); }
        }

        public long FreeSpaceBytes_Min
        {
            get { return m_FreeSpaceBytes_Min; }
        }

        public long FreeSpaceBytes_Max
        {
            get { return m_FreeSpaceBytes_Max; }
        }

        public double WatchMinutes
        {
            get { return m_WatchMinutes; }
        }

        /// <summary>
        /// Set only inside this class: MinDateTime for a direct reading, and parsed or derived from
        /// OccurredTime for a BSTRX record.
        /// </summary>
        public override UTCDateTime WatchStartTime { get; protected set; }

        //***************************************************************
        //  コンストラクタ
        //***************************************************************

        public MNTPhysicalMemory(WatcherTypeCode inWatcherType, UTCDateTime inWatchStartTime, long inCapacityBytes, long inFreeSpaceBytes, UTCDateTime inOccurredTime)
            : base(MonitorRecTypeCode.PhysicalMemory, inWatcherType, NewestVersionBaseItemCount + 8, null, null, null, inOccurredTime)
        {
            // The base record reserves eight items past the base ones, matching the slots +0 to +7
            // that SetItem fills on the longest layout. The aggregates are set to -1, and the
            // reading itself goes into the watch core below, which the CapacityBytes and
            // FreeSpaceBytes_Average getters check first.
            WatchStartTime = UTCDateTime.MinDateTime;

            m_CapacityBytes = -1;
            m_FreeSpaceBytes_Total = -1;
            m_FreeSpaceBytes_Min = -1;
            m_FreeSpaceBytes_Max = -1;
            m_WatchMinutes = -1;

            // Elapsed time from watch start to the reading, stored in milliseconds; a start of
            // 10:00:00 and a reading at 10:01:30 give 90,000.
            TimeSpan ts = inOccurredTime.DateTime - inWatchStartTime.DateTime;
            base.AddWatchCore(new WatchCore_Long(inOccurredTime, (long)ts.TotalMilliseconds, inFreeSpaceBytes, inCapacityBytes));
        }

        //***************************************************************
        //  コンストラクタ
        //***************************************************************

        // BSTRXデータから変換

        public MNTPhysicalMemory(BSTRX inBSTRX)
            : base(inBSTRX)
        {
            // Capacity sits at +0 in every layout, and the item count then decides how the
            // remaining slots are read. long.Parse and double.Parse throw on non-numeric text.
            m_CapacityBytes = long.Parse(inBSTRX[BaseItemCount + 0]);

            // With seven or more extra items: free-space statistics sit at +1 to +4, the start
            // time at +5 and the watcher status as an integer at +6.
            if (inBSTRX.Items.Length > BaseItemCount + 6)
            {
                m_FreeSpaceBytes_Total = double.Parse(inBSTRX[BaseItemCount + 1]);
                m_FreeSpaceBytes_Min = long.Parse(inBSTRX[BaseItemCount + 2]);
                m_FreeSpaceBytes_Max = long.Parse(inBSTRX[BaseItemCount + 3]);
                m_WatchMinutes = double.Parse(inBSTRX[BaseItemCount + 4]);
                WatchStartTime = new UTCDateTime(inBSTRX[BaseItemCount + 5]);
                WatcherStatus = (WatcherStatusCode)int.Parse(inBSTRX[BaseItemCount + 6]);
            }
            else if (inBSTRX.Items.Length == BaseItemCount + 6)
            {
                // With exactly six extra items there is no status slot. The Windows watcher whose
                // WatcherVersion equals this literal wrote used bytes here instead of free bytes,
                // so its values are converted below.
                if (WatcherType == WatcherTypeCode.UCSWindowsWatcher
                    && WatcherVersion == "01060100")
                {
                    m_UsageSpaceBytes_Total = double.Parse(inBSTRX[BaseItemCount + 1]);
                    m_UsageSpaceBytes_Min = long.Parse(inBSTRX[BaseItemCount + 2]);
                    m_UsageSpaceBytes_Max = long.Parse(inBSTRX[BaseItemCount + 3]);
                    m_WatchMinutes = double.Parse(inBSTRX[BaseItemCount + 4]);
                    WatchStartTime = new UTCDateTime(inBSTRX[BaseItemCount + 5]);

                    // Converts usage into free space. Capacity 8,000 with a usage total of 30,000
                    // over 10 minutes gives a usage average of 3,000, a free average of 5,000 and
                    // a free total of 50,000.
                    long usageSpaceBytes_Average = (long)(m_UsageSpaceBytes_Total / m_WatchMinutes);
                    double freeSpaceBytes_Average = m_CapacityBytes - usageSpaceBytes_Average;
                    m_FreeSpaceBytes_Total = freeSpaceBytes_Average * m_WatchMinutes;

                    // Minimum and maximum swap roles, because the highest usage gives the lowest
                    // free space; usage of 2,000 to 4,000 on 8,000 becomes free space of 4,000 to
                    // 6,000.
                    m_FreeSpaceBytes_Min = m_CapacityBytes - m_UsageSpaceBytes_Max;
                    m_FreeSpaceBytes_Max = m_CapacityBytes - m_UsageSpaceBytes_Min;
                }
                else
                {
                    m_FreeSpaceBytes_Total = double.Parse(inBSTRX[BaseItemCount + 1]);
                    m_FreeSpaceBytes_Min = long.Parse(inBSTRX[BaseItemCount + 2]);
                    m_FreeSpaceBytes_Max = long.Parse(inBSTRX[BaseItemCount + 3]);
                    m_WatchMinutes = double.Parse(inBSTRX[BaseItemCount + 4]);
                    WatchStartTime = new UTCDateTime(inBSTRX[BaseItemCount + 5]);
                }
                // Layouts without a status slot leave the status Unknown.
                WatcherStatus = WatcherStatusCode.Unknown;
            }
            else if (inBSTRX.Items.Length == BaseItemCount + 5)
            {
                m_FreeSpaceBytes_Total = double.Parse(inBSTRX[BaseItemCount + 1]);
                m_FreeSpaceBytes_Min = long.Parse(inBSTRX[BaseItemCount + 2]);
                m_FreeSpaceBytes_Max = long.Parse(inBSTRX[BaseItemCount + 3]);
                m_WatchMinutes = double.Parse(inBSTRX[BaseItemCount + 4]);
                // The start time is derived by subtracting the window from OccurredTime, so a
                // reading at 12:00 over 5 minutes starts at 11:55.
                WatchStartTime = new UTCDateTime(OccurredTime.DateTime.AddMinutes(m_WatchMinutes * (-1)));

                WatcherStatus = WatcherStatusCode.Unknown;
            }
            else
            {
                // The shortest layout holds a single free-space value at +1. It is treated as a
                // one-minute sample: minimum, maximum and total all equal that value, and the
                // window starts one minute before OccurredTime.
                m_FreeSpaceBytes_Total = double.Parse(inBSTRX[BaseItemCount + 1]);
                m_FreeSpaceBytes_Min = (long)m_FreeSpaceBytes_Total;
                m_FreeSpaceBytes_Max = (long)m_FreeSpaceBytes_Total;
                m_WatchMinutes = 1;
                WatchStartTime = new UTCDateTime(OccurredTime.DateTime.AddMinutes(-1));
                WatcherStatus = WatcherStatusCode.Unknown;
            }

            // Encoded watch cores exist only at +7, in records with at least eight extra items;
            // shorter records leave WatchCores null.
            if (inBSTRX.Items.Length < BaseItemCount + 8)
            {
                WatchCores = null;
            }
            else
            {
                WatchCores = DecodeWatchCores(inBSTRX[BaseItemCount + 7]);
            }
        }

        //***************************************************************
        //  セットアイテム(BSTRXのBaseItemCountからm_ItemCount分を
        //  設定する)
        //***************************************************************

        // インスタンス変数からBSTRXインスタンスに値を設定

        public override void SetItem()
        {
            // Writes back into the layout the record already has, chosen by the same item-count
            // tests as the constructor.
            BSTRX[BaseItemCount + 0] = m_CapacityBytes.ToString();
            if (BSTRX.Items.Length > BaseItemCount + 6)
            {
                BSTRX[BaseItemCount + 1] = m_FreeSpaceBytes_Total.ToString();
                BSTRX[BaseItemCount + 2] = m_FreeSpaceBytes_Min.ToString();
                BSTRX[BaseItemCount + 3] = m_FreeSpaceBytes_Max.ToString();
                BSTRX[BaseItemCount + 4] = m_WatchMinutes.ToString();
                BSTRX[BaseItemCount + 5] = WatchStartTime.SaveDateTimeWithMillisec;
                // The status is written as its integer value, the form the constructor reads with
                // int.Parse.
                BSTRX[BaseItemCount + 6] = ((int)WatcherStatus).ToString();
            }
            else if (BSTRX.Items.Length == BaseItemCount + 6)
            {
                if (WatcherType == WatcherTypeCode.UCSWindowsWatcher
                    && WatcherVersion == "01060100")
                {
                    // Restores the usage-based values parsed for this layout rather than the
                    // derived free-space ones.
                    BSTRX[BaseItemCount + 1] = m_UsageSpaceBytes_Total.ToString();
                    BSTRX[BaseItemCount + 2] = m_UsageSpaceBytes_Min.ToString();
                    BSTRX[BaseItemCount + 3] = m_UsageSpaceBytes_Max.ToString();
                    BSTRX[BaseItemCount + 4] = m_WatchMinutes.ToString();
                    BSTRX[BaseItemCount + 5] = WatchStartTime.SaveDateTimeWithMillisec;
                }
                else
                {
                    BSTRX[BaseItemCount + 1] = m_FreeSpaceBytes_Total.ToString();
                    BSTRX[BaseItemCount + 2] = m_FreeSpaceBytes_Min.ToString();
                    BSTRX[BaseItemCount + 3] = m_FreeSpaceBytes_Max.ToString();
                    BSTRX[BaseItemCount + 4] = m_WatchMinutes.ToString();
                    BSTRX[BaseItemCount + 5] = WatchStartTime.SaveDateTimeWithMillisec;
                }
            }
            else if (BSTRX.Items.Length == BaseItemCount + 5)
            {
                BSTRX[BaseItemCount + 1] = m_FreeSpaceBytes_Total.ToString();
                BSTRX[BaseItemCount + 2] = m_FreeSpaceBytes_Min.ToString();
                BSTRX[BaseItemCount + 3] = m_FreeSpaceBytes_Max.ToString();
                BSTRX[BaseItemCount + 4] = m_WatchMinutes.ToString();
                // This layout has no start-time slot, so the start time is appended at +5, growing
                // the record to six extra items.
                BSTRX.ItemList.Add(WatchStartTime.SaveDateTimeWithMillisec);
            }
            else
            {
                // ItemList.Add appends, so minimum, maximum, minutes and start land at +2 to +5
                // only when the record holds exactly two extra items, which is the shortest layout
                // the constructor reads.
                BSTRX[BaseItemCount + 1] = m_FreeSpaceBytes_Total.ToString();
                BSTRX.ItemList.Add(m_FreeSpaceBytes_Min.ToString());
                BSTRX.ItemList.Add(m_FreeSpaceBytes_Max.ToString());
                BSTRX.ItemList.Add(m_WatchMinutes.ToString());
                BSTRX.ItemList.Add(WatchStartTime.SaveDateTimeWithMillisec);
            }

            // This test runs after any appends. Records grown by the branches above stay below
            // eight extra items and get no watch-core slot.
            if (BSTRX.Items.Length >= BaseItemCount + 8)
            {
                BSTRX[BaseItemCount + 7] = EncodeWatchCores(WatchCores);
            }
        }

        //***************************************************************
        //  メッセージコードの取得（プロパティ）
        //***************************************************************

        public override string MessageCD_A
        {
            // The message codes are fixed for this record type and do not vary with the values.
            get { return "0080-010-A"; }
        }

        public override string MessageCD_B
        {
            get { return "0080-010-B"; }
        }

        public override string MessageCD_C
        {
            get { return "0080-010-C"; }
        }

        public override string MessageCD_D
        {
            get { return "0080-010-D"; }
        }

        public override AlterString[] GetAlterStrings()
        {
            // Both byte counts go through CapacityBytes and FreeSpaceBytes_Average, so they
            // reflect the latest watch core when one is present. The #,##0 format adds group
            // separators; for example, 8589934592 becomes 8,589,934,592 with comma separators.
            return new AlterString[]
            {
                new AlterString("%TotalMemorySize%", CapacityBytes.ToString("#,##0")),
                new AlterString("%TotalMemorySizeEdit%", FileControl.EditFileSize(CapacityBytes)),
                new AlterString("%FreeMemorySize%", FreeSpaceBytes_Average.ToString("#,##0")),
                new AlterString("%FreeMemorySizeEdit%", FileControl.EditFileSize(FreeSpaceBytes_Average))
            };
        }
    }
}
