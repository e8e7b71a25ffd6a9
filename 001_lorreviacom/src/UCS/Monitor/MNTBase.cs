using System.Reflection;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// A monitor record kept as a BSTRX. The base items come first: record type, the count of base
    /// items, watcher type, watcher version, owner ID, owner code, node ID and occurred time; a
    /// record's own items follow from BaseItemCount on. A record stores how many base items it
    /// has, so an older record with fewer base items still reads, the missing ones at their
    /// defaults.
    /// </summary>
    public abstract class MNTBase
    {
        private const int c_RecType = 0;
        private const int c_BaseItemCount = 1;
        private const int c_WatcherType = 2;
        private const int c_WatcherVersion = 3;
        private const int c_OwnerID = 4;
        private const int c_OwnerCD = 5;
        private const int c_NodeID = 6;
        private const int c_OccurredTime = 7;

        /// <summary>
        /// The count of base items that records are written with.
        /// </summary>
        public static int NewestVersionBaseItemCount { get { return 8; } }

        /// <summary>
        /// This watcher program's version, taken once from the program's assembly.
        /// </summary>
        private static readonly string s_WatcherVersion = doGetWatcherVersion();

        private static string doGetWatcherVersion()
        {
            System.Version _Version = (Assembly.GetEntryAssembly() ?? typeof(MNTBase).Assembly).GetName().Version;
            return string.Format("{0:00}{1:00}{2:00}{3:00}", _Version.Major % 100, _Version.Minor % 100, _Version.Build % 100, _Version.Revision % 100);
        }

        public BSTRX BSTRX { get; private set; }
        public int BaseItemCount { get; private set; }
        public MonitorRecTypeCode MonitorRecType { get; private set; }
        public WatcherTypeCode WatcherType { get; private set; }
        /// <summary>The watcher program's version, two digits each for major, minor, build and revision.</summary>
        public string WatcherVersion { get; private set; }
        public string OwnerID { get; private set; }
        public string OwnerCD { get; private set; }
        public string NodeID { get; private set; }
        public UTCDateTime OccurredTime { get; protected set; }
        public virtual UTCDateTime WatchStartTime { get; protected set; }

        /// <summary>
        /// A record about an owner rather than one of its nodes: it names no node.
        /// </summary>
        public bool OwnerLinkMonitorRec { get { return string.IsNullOrEmpty(NodeID); } }

        /// <summary>
        /// A record of this watcher's own machine: owner and node left null are those of the local
        /// agent (INIAgentENV).
        /// </summary>
        public MNTBase(MonitorRecTypeCode inMonitorRecType, WatcherTypeCode inWatcherType, int inItemCount, string inOwnerID, string inOwnerCD, string inNodeID, UTCDateTime inOccurredTime)
            : this(true, inMonitorRecType, inWatcherType, inItemCount, inOwnerID ?? INIAgentENV.OwnerID, inOwnerCD ?? INIAgentENV.OwnerCD, inNodeID ?? INIAgentENV.NodeID, inOccurredTime)
        {
        }

        /// <summary>
        /// With inKeepGivenIDs the owner and node are kept as given, null included.
        /// </summary>
        public MNTBase(bool inKeepGivenIDs, MonitorRecTypeCode inMonitorRecType, WatcherTypeCode inWatcherType, int inItemCount, string inOwnerID, string inOwnerCD, string inNodeID, UTCDateTime inOccurredTime)
        {
            BSTRX = new BSTRX(inItemCount);
            BaseItemCount = NewestVersionBaseItemCount;
            MonitorRecType = inMonitorRecType;
            WatcherType = inWatcherType;
            WatcherVersion = s_WatcherVersion;
            OwnerID = inOwnerID;
            OwnerCD = inOwnerCD;
            NodeID = inNodeID;
            OccurredTime = inOccurredTime;
        }

        /// <summary>
        /// Reads the base items of a stored record and keeps its BSTRX.
        /// </summary>
        public MNTBase(BSTRX inBSTRX)
        {
            BSTRX = inBSTRX;
            MonitorRecType = (MonitorRecTypeCode)int.Parse(BSTRX[c_RecType]);
            BaseItemCount = int.Parse(BSTRX[c_BaseItemCount]);
            WatcherType = (WatcherTypeCode)int.Parse(doBaseItem(c_WatcherType, "0"));
            WatcherVersion = doBaseItem(c_WatcherVersion, "00000000");
            OwnerID = doBaseItem(c_OwnerID, string.Empty);
            OwnerCD = doBaseItem(c_OwnerCD, string.Empty);
            NodeID = doBaseItem(c_NodeID, string.Empty);
            string _OccurredTime = doBaseItem(c_OccurredTime, string.Empty);
            OccurredTime = _OccurredTime.Length == 0 ? null : new UTCDateTime(_OccurredTime);
        }

        private string doBaseItem(int inIndex, string inDefault)
        {
            return inIndex < BaseItemCount ? BSTRX[inIndex] : inDefault;
        }

        /// <summary>
        /// The record in its stored form (BSTRX Base64Extension): the base items, then the record's
        /// own items written by SetItem.
        /// </summary>
        public string EncodeString
        {
            get
            {
                BSTRX[c_RecType] = ((int)MonitorRecType).ToString();
                BSTRX[c_BaseItemCount] = BaseItemCount.ToString();
                string[] _Values = new string[] { ((int)WatcherType).ToString(), WatcherVersion, OwnerID, OwnerCD, NodeID, OccurredTime == null ? string.Empty : OccurredTime.SaveDateTimeWithMillisec };
                for (int _i = c_WatcherType; _i < BaseItemCount; _i++)
                {
                    BSTRX[_i] = _Values[_i - c_WatcherType];
                }
                SetItem();
                return BSTRX.Base64Extension;
            }
        }

        /// <summary>
        /// Writes the record's own items into BSTRX from BaseItemCount on.
        /// </summary>
        public abstract void SetItem();

        /// <summary>
        /// The placeholders of the record's message text with their values.
        /// </summary>
        public abstract AlterString[] GetAlterStrings();

        public abstract string MessageCD_A { get; }
        public abstract string MessageCD_B { get; }
        public virtual string MessageCD_C { get { return string.Empty; } }
        public virtual string MessageCD_D { get { return string.Empty; } }

        /// <summary>
        /// Removes control characters from the record's texts.
        /// </summary>
        public virtual void CleanupData() { }

        /// <summary>
        /// Cuts long texts to their byte limits (INIMonitorData).
        /// </summary>
        public virtual void ShrinkData() { }

        /// <summary>
        /// Adds a later record of the same watch to this one.
        /// </summary>
        public virtual void AppendMonitor(MNTBase inMNTBase)
        {
            OccurredTime = inMNTBase.OccurredTime;
        }
    }
}
