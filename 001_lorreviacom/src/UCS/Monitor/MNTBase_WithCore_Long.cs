/*
 * Keeps a record's long samples in a list when the record is built or merged in memory, or in an
 * array when it is loaded from a BSTRX. WatchCores returns a new array from the list if there is
 * one, and the array otherwise. EncodeWatchCores packs the samples into one BSTRX plain string and
 * DecodeWatchCores reads them back, so a subclass can store them in a single item. AppendMonitor
 * takes the merged record's time and adds its samples to the list.
 */
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Monitor
{
	public abstract class MNTBase_WithCore_Long : MNTBase_WithStatus
	{		
		private System.Collections.Generic.List<WatchCore_Long> m_WatchCoreList;
		private WatchCore_Long[] m_WatchCores;
		
		/// <summary>
		/// Each sample's EncodeString fills one item in order; an empty array gives a BSTRX of zero
		/// items.
		/// </summary>
		public static string EncodeWatchCores(WatchCore_Long[] inWatchCores)
		{
			BSTRX CoreList = new BSTRX(inWatchCores.Length);
			for (int i=0; i < inWatchCores.Length; i++) {
				CoreList[i] = inWatchCores[i].EncodeString;
			}
			
			return CoreList.Plain;
		}
		
		/// <summary>
		/// The "[8]" prefix picks Base64Extension parsing and other input picks Plain; item i
		/// becomes sample i.
		/// </summary>
		public static WatchCore_Long[] DecodeWatchCores(string inEncodeString)
		{
			BSTRX.StringStyle iStringStyle;
            if (inEncodeString.StartsWith("[8]") == true)
			{
                iStringStyle = BSTRX.StringStyle.Base64Extension;
			}
			else
			{
                iStringStyle = BSTRX.StringStyle.Plain;
			}
						
			BSTRX CoreList = new BSTRX(inEncodeString, iStringStyle);
			WatchCore_Long[] WatchCores = new WatchCore_Long[CoreList.Items.Length];
			for (int i=0; i < CoreList.Items.Length; i++) {
				WatchCores[i] = new WatchCore_Long(CoreList[i]);
			}
			
			return WatchCores;
		}
		
		public bool WatchCoreFound {
			get {
				if (m_WatchCoreList != null) return true;
				if (m_WatchCores != null) return true;
				return false;
			}
		}
		
		public WatchCore_Long[] WatchCores {
			get {
				if (m_WatchCoreList == null) return m_WatchCores;
				return m_WatchCoreList.ToArray();
			}
			protected set { m_WatchCores = value; }
		}
		
		/// <summary>
		/// Needs at least one sample; the last entry is the newest one added or appended.
		/// </summary>
		public WatchCore_Long GetLastWatchCore()
		{
			return WatchCores[WatchCores.Length - 1];
		}
		
		/// <summary>
		/// New records start with an empty list, so AddWatchCore can be called right away.
		/// </summary>
		public MNTBase_WithCore_Long (MonitorRecTypeCode inMonitorRecType, WatcherTypeCode inWatcherType, int inItemCount, string inOwnerID, string inOwnerCD, string inNodeID, UTCDateTime inOccurredTime) : base (inMonitorRecType, inWatcherType, inItemCount, inOwnerID, inOwnerCD, inNodeID, inOccurredTime)
		{
			m_WatchCoreList = new System.Collections.Generic.List<WatchCore_Long>();
		}
		
		public MNTBase_WithCore_Long (BSTRX inBSTRX) : base (inBSTRX)
		{
			// Loaded records have no list until AppendMonitor starts one, so AddWatchCore on them throws.
			m_WatchCoreList = null;
		}
		
		/// <summary>
		/// Throws InvalidCastException unless the merged record is an MNTBase_WithCore_Long. For
		/// example, two loaded samples plus one merged sample give a list of three.
		/// </summary>
		public override void AppendMonitor (MNTBase inMNTBase)
		{
			MNTBase_WithCore_Long inMNT = (MNTBase_WithCore_Long)inMNTBase;
		
			OccurredTime = inMNTBase.OccurredTime;
			// A loaded record starts its list from its own samples.
			if (inMNT.WatchCores != null) {
				if (m_WatchCoreList == null) m_WatchCoreList = new System.Collections.Generic.List<WatchCore_Long>(m_WatchCores ?? new WatchCore_Long[0]);
				m_WatchCoreList.AddRange(inMNT.WatchCores);
			}
		}
		
		public void AddWatchCore(WatchCore_Long inWatchCore)
		{
			m_WatchCoreList.Add(inWatchCore);
		}
	}
}
