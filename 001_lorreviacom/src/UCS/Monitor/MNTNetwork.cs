/*
 * Records network adapter throughput over a watch period: the adapter name, its bandwidth, and the
 * received and sent bytes per second. Samples are kept as WatchCore_Float entries in one of two
 * forms: growable lists for records built in memory or merged by AppendMonitor, and arrays for
 * records read back from a BSTRX. The rate properties prefer the last sample and fall back to the
 * parsed scalar fields only when no samples exist. AppendMonitor moves OccurredTime forward, so
 * WatchMinutes and the byte totals grow with every merge. SetItem writes seven items after the
 * base ones.
 */
using System;
using System.Collections.Generic;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using System.Data.SqlClient;

namespace lorrevia.com.UCS.Monitor
{
    public class MNTNetwork
        : MNTBase_WithStatus
    {
        public override UTCDateTime WatchStartTime
        {
            get;
            protected set;
        }

        public double WatchMinutes
        {
            // Example: a start of 10:00:00 and an occurred time of 10:00:30 give 0.5 minutes.
            get { return (this.OccurredTime.DateTime - this.WatchStartTime.DateTime).TotalMinutes; }
        }

        private string m_NICName;
        public string NICName
        {
            get { return this.m_NICName; }
        }

        private long m_BandWidthBps;
        public long BandWidthBps
        {
            get { return this.m_BandWidthBps; }
        }

        /// <summary>
        /// -1 marks that no scalar value is set; in-memory records keep it at -1 and carry their
        /// rates in the sample lists instead.
        /// </summary>
        private float m_ReceivedBytesPerSec = -1;
        private List<WatchCore_Float> m_WatchCoreList_Received = null;
        private WatchCore_Float[] m_WatchCores_Received = null;

        public float ReceivedBytesPerSec
        {
            get
            {
                // With samples, the most recent one wins; otherwise this is the scalar parsed from
                // the stored record, or -1.
                if (WatchCoreFound)
                {
                    return GetLastWatchCore_Received().GettingValue;
                }
                else
                {
                    return m_ReceivedBytesPerSec;
                }
            }
        }

        /// <summary>
        /// The per-second rate times the watched seconds: the bytes over the whole watch.
        /// </summary>
        public double TotalReceivedBytesPerSec
        {
            // Example: 1000 bytes per second over 0.5 minutes gives 1000 * 0.5 * 60 = 30000 bytes.
            get { return this.ReceivedBytesPerSec * this.WatchMinutes * 60; }
        }

        private float m_SentBytesPerSec = -1;
        private List<WatchCore_Float> m_WatchCoreList_Sent = null;
        private WatchCore_Float[] m_WatchCores_Sent = null;

        public float SentBytesPerSec
        {
            get
            {
                if (WatchCoreFound)
                {
                    return GetLastWatchCore_Sent().GettingValue;
                }
                else
                {
                    return m_SentBytesPerSec;
                }
            }
        }

        public double TotalSentBytesPerSec
        {
            get { return this.SentBytesPerSec * this.WatchMinutes * 60; }
        }

        public bool WatchCoreFound
        {
            get
            {
                // Only the received side is checked; every path shown creates and fills the sent
                // side alongside it.
                if (this.m_WatchCoreList_Received != null)
                {
                    return true;
                }
                else if (this.m_WatchCores_Received != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public WatchCore_Float[] WatchCores_Received
        {
            get
            {
                // Returns a fresh copy of the list when one exists; otherwise returns the decoded
                // array, which is null for records stored without samples.
                if (this.m_WatchCoreList_Received == null)
                {
                    return this.m_WatchCores_Received;
                }
                else
                {
                    return this.m_WatchCoreList_Received.ToArray();
                }
            }
            private set
            {
                this.m_WatchCores_Received = value;
            }
        }

        public WatchCore_Float GetLastWatchCore_Received()
        {
            // Throws when there are no samples, whether the array is null or empty; the rate
            // properties check WatchCoreFound first.
            return WatchCores_Received[WatchCores_Received.Length - 1];
        }

        public WatchCore_Float[] WatchCores_Sent
        {
            get
            {
                if (this.m_WatchCoreList_Sent == null)
                {
                    return this.m_WatchCores_Sent;
                }
                else
                {
                    return this.m_WatchCoreList_Sent.ToArray();
                }
            }
            private set
            {
                this.m_WatchCores_Sent = value;
            }
        }

        public WatchCore_Float GetLastWatchCore_Sent()
        {
            return WatchCores_Sent[WatchCores_Sent.Length - 1];
        }


        /// <summary>
        /// Merges a later sample of the same adapter. The argument must be an MNTNetwork, or the
        /// cast throws. A read-back record starts its lists from its own samples.
        /// </summary>
        public override void AppendMonitor(MNTBase inMNTBase)
        {
            MNTNetwork tempMNTNetwork = (MNTNetwork)inMNTBase;
            // The merged record takes the later time, which extends WatchMinutes.
            this.OccurredTime = inMNTBase.OccurredTime;

            if (tempMNTNetwork.WatchCoreFound)
            {
                // On the first merge into a read-back record, the decoded arrays, or empty ones,
                // seed new lists so the earlier samples are kept.
                if (this.m_WatchCoreList_Received == null)
                {
                    this.m_WatchCoreList_Received = new List<WatchCore_Float>(this.m_WatchCores_Received ?? new WatchCore_Float[0]);
                    this.m_WatchCoreList_Sent = new List<WatchCore_Float>(this.m_WatchCores_Sent ?? new WatchCore_Float[0]);
                }
                // Samples are appended in arrival order, so the last entry stays the newest.
                this.m_WatchCoreList_Received.AddRange(tempMNTNetwork.WatchCores_Received);
                this.m_WatchCoreList_Sent.AddRange(tempMNTNetwork.WatchCores_Sent);
            }
        }

        /// <summary>
        /// The given start is stored as WatchStartTime and sets each first sample's duration, for
        /// example a 30 s gap gives 30000 ms.
        /// </summary>
        public MNTNetwork(WatcherTypeCode inWatcherType, UTCDateTime inWatchStartTime, string inNICName, long inBandWidthBps, float inReceivedBytesPerSec, float inSentBytesPerSec, UTCDateTime inOccurredTime)
            : base(MonitorRecTypeCode.Network, inWatcherType, NewestVersionBaseItemCount + 7, null, null, null, inOccurredTime)
        {
            this.m_NICName = inNICName;
            this.m_BandWidthBps = inBandWidthBps;

            WatchStartTime = inWatchStartTime;

            // The scalars stay -1; the rates live only in the single first sample of each list.
            this.m_ReceivedBytesPerSec = -1;
            this.m_SentBytesPerSec = -1;

            // This is negative if the occurred time precedes the start, and the cast to long drops
            // any fraction of a millisecond.
            TimeSpan tempTimeSpan = inOccurredTime.DateTime - inWatchStartTime.DateTime;

            this.m_WatchCoreList_Received = new List<WatchCore_Float>();
            this.m_WatchCoreList_Received.Add(new WatchCore_Float(inOccurredTime, (long)tempTimeSpan.TotalMilliseconds, inReceivedBytesPerSec));

            this.m_WatchCoreList_Sent = new List<WatchCore_Float>();
            this.m_WatchCoreList_Sent.Add(new WatchCore_Float(inOccurredTime, (long)tempTimeSpan.TotalMilliseconds, inSentBytesPerSec));
        }

        public MNTNetwork(BSTRX inBSTRX)
            : base(inBSTRX)
        {
            // The fixed items are parsed with long.Parse and float.Parse, which throw on malformed
            // text; sample items exist only in lists of BaseItemCount + 7 or more items.
            this.WatchStartTime = new UTCDateTime(inBSTRX[BaseItemCount]);
            this.m_NICName = inBSTRX[BaseItemCount + 1];
            this.m_BandWidthBps = long.Parse(inBSTRX[BaseItemCount + 2]);
            this.m_ReceivedBytesPerSec = float.Parse(inBSTRX[BaseItemCount + 3]);
            this.m_SentBytesPerSec = float.Parse(inBSTRX[BaseItemCount + 4]);

            if (inBSTRX.Items.Length < (BaseItemCount + 7))
            {
                this.WatchCores_Received = null;
                this.WatchCores_Sent = null;
            }
            else
            {
                this.WatchCores_Received = MNTBase_WithCore_Float.DecodeWatchCores(inBSTRX[BaseItemCount + 5]);
                this.WatchCores_Sent = MNTBase_WithCore_Float.DecodeWatchCores(inBSTRX[BaseItemCount + 6]);
            }

            // Read-back records have no lists until AppendMonitor starts them.
            this.m_WatchCoreList_Received = null;
            this.m_WatchCoreList_Sent = null;
        }

        public override void SetItem()
        {
            this.BSTRX[BaseItemCount] = this.WatchStartTime.SaveDateTimeWithMillisec;
            this.BSTRX[BaseItemCount + 1] = this.m_NICName;
            this.BSTRX[BaseItemCount + 2] = this.m_BandWidthBps.ToString();
            // These write the scalar fields, which are -1 for records built in memory, whose rates
            // sit in the samples.
            this.BSTRX[BaseItemCount + 3] = this.m_ReceivedBytesPerSec.ToString();
            this.BSTRX[BaseItemCount + 4] = this.m_SentBytesPerSec.ToString();

            // Samples are written only when the list already has room for them; unlike the message
            // base, nothing is appended.
            if (BSTRX.Items.Length >= (BaseItemCount + 7))
            {
                this.BSTRX[BaseItemCount + 5] = MNTBase_WithCore_Float.EncodeWatchCores(this.WatchCores_Received);
                this.BSTRX[BaseItemCount + 6] = MNTBase_WithCore_Float.EncodeWatchCores(this.WatchCores_Sent);
            }
        }


        public override string MessageCD_A
        {
            get { throw new NotImplementedException(); }
        }

        public override string MessageCD_B
        {
            get { throw new NotImplementedException(); }
        }

        public override string MessageCD_C
        {
            get { throw new NotImplementedException(); }
        }

        public override string MessageCD_D
        {
            get { throw new NotImplementedException(); }
        }

        public override AlterString[] GetAlterStrings()
        {
            throw new NotImplementedException();
        }

        public override void CleanupData()
        {
            // Runs the base cleanup first, then cleans the adapter name.
            base.CleanupData();

            this.m_NICName = ConvertMethod.CleanupString(this.m_NICName);
        }
    }
}
