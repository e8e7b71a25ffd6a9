/*
 * Extends the custom record with a graph type and its own float sample store, kept apart from
 * MNTBase_WithCore_Float but encoded with that class's helpers. The four older-form constructors
 * use 16 items and keep no samples. The single-value constructor uses 17 items and starts a list
 * holding one sample. Loading reads the graph type from slot +15 and, when a seventeenth item
 * exists, the samples from slot +16. CustomValue_Average prefers the newest sample, and
 * AppendMonitor calls the base AppendMonitor first and then merges samples.
 */
using System;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Monitor
{
	public class MNTCustom1 : MNTCustomBase
	{
		#region Public enum
		/// <summary>
		/// Stored as its number in slot +15, so Rate is saved as "200" and parsed back by
		/// int.Parse.
		/// </summary>
		public enum GraphTypeCode
		{
			Plain = 100,
			Rate = 200
		}
		#endregion Public enum

		#region Properties
		public GraphTypeCode GraphType { get; set; }
		
		/// <summary>
		/// With either sample store present, the last sample's value replaces the base average;
		/// otherwise the base value is used.
		/// </summary>
		public override float CustomValue_Average {
			get {
				if (WatchCoreFound == true) {
					return GetLastWatchCore().GettingValue;
				} else {
					return base.CustomValue_Average;
				}
			} 
		}
		#endregion Properties

		#region for WatchCore
		/// <summary>
		/// The list holds the samples of built or merged records; the array holds samples decoded
		/// at load.
		/// </summary>
		private System.Collections.Generic.List<WatchCore_Float> m_WatchCoreList;
		private WatchCore_Float[] m_WatchCores;

		/// <summary>
		/// True once either store exists, even if that store holds no items.
		/// </summary>
		public bool WatchCoreFound {
			get {
				if (m_WatchCoreList != null) return true;
				if (m_WatchCores != null) return true;
				return false;
			}
		}
		
		/// <summary>
		/// Each read with a list builds a new array, so edits to the result do not reach the list.
		/// </summary>
		public WatchCore_Float[] WatchCores {
			get {
				if (m_WatchCoreList == null) return m_WatchCores;
				return m_WatchCoreList.ToArray();
			}
			protected set { m_WatchCores = value; }
		}
		
		/// <summary>
		/// Needs at least one sample; after merges, the last entry is the merged record's newest
		/// one.
		/// </summary>
		public WatchCore_Float GetLastWatchCore()
		{
			return WatchCores[WatchCores.Length - 1];
		}
		#endregion for WatchCore

		#region Constructor
		//===============================
		// RecType = Custom1 for Old data
		//===============================
		public MNTCustom1 (WatcherTypeCode inWatcherType, UTCDateTime inOccurredTime,
		                   UTCDateTime inWatchStartTime,
		                   string inCustomOrderName, string inCustomKeyString, string inCustomValueString,
		                   string inCustomKey1, string inCustomKey2, string inCustomKey3, string inCustomKey4, string inCustomKey5,
		                   CustomStatusCode inCustomStatus, string inCustomWatchCD, double inCustomValue_Total, float inCustomValue_Minimum, float inCustomValue_Maximum,
		                   GraphTypeCode inGraphType)
		: base (MonitorRecTypeCode.Custom1, inWatcherType, null, null, null, 16, inOccurredTime, 
		        inWatchStartTime, inCustomOrderName, inCustomKeyString, inCustomValueString,
		        inCustomKey1, inCustomKey2, inCustomKey3, inCustomKey4, inCustomKey5,
		        inCustomStatus, inCustomWatchCD, inCustomValue_Total, inCustomValue_Minimum, inCustomValue_Maximum)
		{
			// Sixteen items leave no slot +16, so SetItem never writes samples for these records.
			GraphType = inGraphType;
			
			// Older forms keep no samples, so WatchCoreFound stays false.
			m_WatchCores = null;
			m_WatchCoreList = null;
		}
		
		/// <summary>
		/// Total form with owner and node values; like every older form, it starts without samples.
		/// </summary>
		public MNTCustom1 (WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, UTCDateTime inOccurredTime,
		                   UTCDateTime inWatchStartTime,
		                   string inCustomOrderName, string inCustomKeyString, string inCustomValueString,
		                   string inCustomKey1, string inCustomKey2, string inCustomKey3, string inCustomKey4, string inCustomKey5,
		                   CustomStatusCode inCustomStatus, string inCustomWatchCD, double inCustomValue_Total, float inCustomValue_Minimum, float inCustomValue_Maximum,
		                   GraphTypeCode inGraphType)
		: base (MonitorRecTypeCode.Custom1, inWatcherType, inOwnerID, inOwnerCD, inNodeID, 16, inOccurredTime, 
		        inWatchStartTime, inCustomOrderName, inCustomKeyString, inCustomValueString,
		        inCustomKey1, inCustomKey2, inCustomKey3, inCustomKey4, inCustomKey5,
		        inCustomStatus, inCustomWatchCD, inCustomValue_Total, inCustomValue_Minimum, inCustomValue_Maximum)
		{
			GraphType = inGraphType;
			
			m_WatchCores = null;
			m_WatchCoreList = null;
		}
		
		/// <summary>
		/// Average form without owner or node values; it still has sixteen items and no samples.
		/// </summary>
		public MNTCustom1 (WatcherTypeCode inWatcherType, UTCDateTime inOccurredTime,
		                   UTCDateTime inWatchStartTime,
		                   string inCustomOrderName, string inCustomKeyString, string inCustomValueString,
		                   string inCustomKey1, string inCustomKey2, string inCustomKey3, string inCustomKey4, string inCustomKey5,
		                   CustomStatusCode inCustomStatus, string inCustomWatchCD, float inCustomValue_Average, float inCustomValue_Minimum, float inCustomValue_Maximum,
		                   GraphTypeCode inGraphType)
		: base (MonitorRecTypeCode.Custom1, inWatcherType, null, null, null, 16, inOccurredTime, 
		        inWatchStartTime, inCustomOrderName, inCustomKeyString, inCustomValueString,
		        inCustomKey1, inCustomKey2, inCustomKey3, inCustomKey4, inCustomKey5,
		        inCustomStatus, inCustomWatchCD, inCustomValue_Average, inCustomValue_Minimum, inCustomValue_Maximum)
		{
			GraphType = inGraphType;
			
			m_WatchCores = null;
			m_WatchCoreList = null;
		}
		
		/// <summary>
		/// Average form with owner and node values.
		/// </summary>
		public MNTCustom1 (WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, UTCDateTime inOccurredTime,
		                   UTCDateTime inWatchStartTime,
		                   string inCustomOrderName, string inCustomKeyString, string inCustomValueString,
		                   string inCustomKey1, string inCustomKey2, string inCustomKey3, string inCustomKey4, string inCustomKey5,
		                   CustomStatusCode inCustomStatus, string inCustomWatchCD, float inCustomValue_Average, float inCustomValue_Minimum, float inCustomValue_Maximum,
		                   GraphTypeCode inGraphType)
		: base (MonitorRecTypeCode.Custom1, inWatcherType, inOwnerID, inOwnerCD, inNodeID, 16, inOccurredTime, 
		        inWatchStartTime, inCustomOrderName, inCustomKeyString, inCustomValueString,
		        inCustomKey1, inCustomKey2, inCustomKey3, inCustomKey4, inCustomKey5,
		        inCustomStatus, inCustomWatchCD, inCustomValue_Average, inCustomValue_Minimum, inCustomValue_Maximum)
		{
			GraphType = inGraphType;
			
			m_WatchCores = null;
			m_WatchCoreList = null;
		}

		//==============================================
		// WithCore でのみ利用可能, v1,v2,v3 相当のデータ
		//==============================================
		public MNTCustom1 (WatcherTypeCode inWatcherType, UTCDateTime inOccurredTime,
		                   UTCDateTime inWatchStartTime,
		                   string inCustomOrderName, string inCustomKeyString, string inCustomValueString,
		                   string inCustomKey1, string inCustomKey2, string inCustomKey3, string inCustomKey4,
		                   CustomStatusCode inCustomStatus, string inCustomWatchCD, float inCustomValue,
		                   GraphTypeCode inGraphType)
		: base (MonitorRecTypeCode.Custom1, inWatcherType, null, null, null, 17, inOccurredTime, 
		        inWatchStartTime, inCustomOrderName, inCustomKeyString, inCustomValueString,
		        inCustomKey1, inCustomKey2, inCustomKey3, inCustomKey4, string.Empty,
		        inCustomStatus, inCustomWatchCD, inCustomValue, inCustomValue, inCustomValue)
		{
			// The one value serves as average, minimum and maximum, and the fifth key is empty.
			// With seventeen items, SetItem writes the samples to slot +16.
			GraphType = inGraphType;
			
			// The sample covers start to occurrence in ms, so a start 2.5 seconds earlier gives
			// 2500.
			TimeSpan clsSpan = inOccurredTime.DateTime - inWatchStartTime.DateTime;
			
			m_WatchCores = null;
			m_WatchCoreList = new System.Collections.Generic.List<WatchCore_Float>();
			m_WatchCoreList.Add(new WatchCore_Float(inOccurredTime, (long)clsSpan.TotalMilliseconds, inCustomValue));
		}
		
		/// <summary>
		/// Slot +15 must hold a number or int.Parse throws; records shorter than seventeen items
		/// load without samples.
		/// </summary>
		public MNTCustom1 (BSTRX inBSTRX) : base (inBSTRX)
		{
			GraphType = (GraphTypeCode)int.Parse(BSTRX [BaseItemCount + 15]);
			if (inBSTRX.Items.Length < (BaseItemCount + 17)) {
				m_WatchCores = null;
			} else {
				m_WatchCores = MNTBase_WithCore_Float.DecodeWatchCores(inBSTRX[BaseItemCount + 16]);
			}
			
			// Loaded records keep no list until AppendMonitor starts one.
			m_WatchCoreList = null;
		}
		#endregion Constructor
		
		#region RecType.Custom1 Methods
		/// <summary>
		/// Base fields are written before the graph type and the samples, which sit in the last two
		/// slots.
		/// </summary>
		public override void SetItem ()
		{
			base.SetItem();
			BSTRX [BaseItemCount + 15] = ((int)GraphType).ToString();

			// Only records that already have slot +16 store samples, so a sixteen-item record that
			// gained samples through AppendMonitor is saved without them.
			if (BSTRX.Items.Length >= (BaseItemCount + 17)) {
				BSTRX[BaseItemCount + 16] = MNTBase_WithCore_Float.EncodeWatchCores(WatchCores);
			}
		}
		
		public override void AppendMonitor (MNTBase inMNTBase)
		{
			// The base merge runs before samples are merged. For example, a loaded record with
			// three samples merged with one gets a list of four, and CustomValue_Average then
			// returns the merged sample.
			base.AppendMonitor(inMNTBase);
			
			MNTCustom1 inMNT = (MNTCustom1)inMNTBase;
			// The merged record must be MNTCustom1. Its samples, if any, go to the list, which a
			// loaded or sixteen-item record starts from its own samples.
			if (inMNT.WatchCores != null) {
				if (m_WatchCoreList == null) m_WatchCoreList = new System.Collections.Generic.List<WatchCore_Float>(m_WatchCores ?? new WatchCore_Float[0]);
				m_WatchCoreList.AddRange(inMNT.WatchCores);
			}
		}
		#endregion RecType.Custom1 Methods
	}
}
