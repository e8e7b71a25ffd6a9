/*
 * Records virtual-memory capacity and free space for a watch period. A new record keeps its
 * measurement in a WatchCore_Long added through the base class, and its own capacity, free-space
 * and time fields stay at -1. The getters return the last watch core's values when one is found
 * and the stored fields otherwise. Stored records come in several lengths. The BSTRX constructor
 * and SetItem choose the same layout from the item count and fill defaults for whatever a shorter
 * record lacks.
 */
using System;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using System.Xml.Serialization;
using System.ServiceModel;


namespace lorrevia.com.UCS.Monitor
{
	public class MNTVirtualMemory : MNTBase_WithCore_Long
	{
		private long m_CapacityBytes;

		public long CapacityBytes
		{
			get
			{
				// Prefers the last watch core's capacity, and falls back to the field for records
				// without cores.
				if(WatchCoreFound) return GetLastWatchCore().GettingValue_Capacity;
				else return m_CapacityBytes;
			}
		}

		private double m_FreeSpaceBytes_Total;

		public double FreeSpaceBytes_Total
		{
			get { return m_FreeSpaceBytes_Total; }
		}

		public long FreeSpaceBytes_Average
		{
			get
			{
				// Without cores, the average is total free bytes divided by watched minutes. For
				// example, 12,000,000 over 4 minutes gives 3,000,000. Zero minutes returns 0
				// instead of dividing by zero.
				if(WatchCoreFound) return GetLastWatchCore().GettingValue_Free;
				else if(m_WatchMinutes == 0) return 0;
				else return (long)(m_FreeSpaceBytes_Total / m_WatchMinutes);
			}
		}

		public float FreeSpacePercent_Average
		{
			// Computed in double. For example, 2,000,000 free out of 8,000,000 gives 25. A zero
			// capacity yields Infinity or NaN rather than an exception.
			get { return (float)((double)(FreeSpaceBytes_Average * 100) / CapacityBytes); }
		}

		private long m_FreeSpaceBytes_Min;

		public long FreeSpaceBytes_Min
		{
			get { return m_FreeSpaceBytes_Min; }
		}

		private long m_FreeSpaceBytes_Max;

		public long FreeSpaceBytes_Max
		{
			get { return m_FreeSpaceBytes_Max; }
		}

		public override UTCDateTime WatchStartTime
		{
			get;
			protected set;
		}

		private double m_WatchMinutes;

		public double WatchMinutes
		{
			get { return m_WatchMinutes; }
		}

		public MNTVirtualMemory(WatcherTypeCode inWatcherType, UTCDateTime inWatchStartTime, long inCapacityBytes, long inFreeSpaceBytes, UTCDateTime inOccurredTime)
			: base(MonitorRecTypeCode.VirtualMemory, inWatcherType, MNTBase.NewestVersionBaseItemCount + 8, null, null, null, inOccurredTime)
		{
			// These -1 values mark the stored fields as unset, and the data goes into the watch
			// core below. inWatchStartTime is used only for the core's elapsed time, while this
			// property stays at MinDateTime.
			WatchStartTime = UTCDateTime.MinDateTime;
			m_CapacityBytes = -1;
			m_FreeSpaceBytes_Total = -1;
			m_FreeSpaceBytes_Min = -1;
			m_FreeSpaceBytes_Max = -1;
			m_WatchMinutes = -1;

			TimeSpan ts = inOccurredTime.DateTime - inWatchStartTime.DateTime;

			// The core receives the occurrence time, the milliseconds since the watch started, the
			// free bytes and the capacity. A start five minutes earlier gives 300000.
			AddWatchCore(new WatchCore_Long(inOccurredTime, (long)ts.TotalMilliseconds, inFreeSpaceBytes, inCapacityBytes));
		}

		public MNTVirtualMemory(BSTRX inBSTRX)
			: base(inBSTRX)
		{
			m_CapacityBytes = long.Parse(inBSTRX[BaseItemCount]);
			m_FreeSpaceBytes_Total = double.Parse(inBSTRX[BaseItemCount + 1]);
			// More than BaseItemCount + 6 items means the watcher status is present at offset 6.
			if(inBSTRX.Items.Length > BaseItemCount + 6)
			{
				m_FreeSpaceBytes_Min = long.Parse(inBSTRX[BaseItemCount + 2]);
				m_FreeSpaceBytes_Max = long.Parse(inBSTRX[BaseItemCount + 3]);
				m_WatchMinutes = double.Parse(inBSTRX[BaseItemCount + 4]);
				WatchStartTime = new UTCDateTime(inBSTRX[BaseItemCount + 5]);
				WatcherStatus = (WatcherStatusCode)int.Parse(inBSTRX[BaseItemCount + 6]);
			}
			else if(inBSTRX.Items.Length == BaseItemCount + 6)
			{
				m_FreeSpaceBytes_Min = long.Parse(inBSTRX[BaseItemCount + 2]);
				m_FreeSpaceBytes_Max = long.Parse(inBSTRX[BaseItemCount + 3]);
				m_WatchMinutes = double.Parse(inBSTRX[BaseItemCount + 4]);
				WatchStartTime = new UTCDateTime(inBSTRX[BaseItemCount + 5]);
				WatcherStatus = WatcherStatusCode.Unknown;
			}
			else
			{
				// The shortest layout holds only capacity and total. Min and max copy the total,
				// the period counts as one minute ending at OccurredTime, and the status is
				// Unknown.
				m_FreeSpaceBytes_Min = (long)m_FreeSpaceBytes_Total;
				m_FreeSpaceBytes_Max = (long)m_FreeSpaceBytes_Total;
				m_WatchMinutes = 1;
				WatchStartTime = new UTCDateTime(OccurredTime.DateTime.AddMinutes(-1));
				WatcherStatus = WatcherStatusCode.Unknown;
			}
			// Cores exist only from BaseItemCount + 8 items. With fewer, WatchCores is null and
			// the getters use the stored fields.
			if(inBSTRX.Items.Length < BaseItemCount + 8)
			{
				WatchCores = null;
			}
			else
			{
				WatchCores = DecodeWatchCores(inBSTRX[BaseItemCount + 7]);
			}
		}

		public override void SetItem()
		{
			BSTRX[BaseItemCount] = m_CapacityBytes.ToString();
			BSTRX[BaseItemCount + 1] = m_FreeSpaceBytes_Total.ToString();
			// Mirrors the constructor's choice of layout, so each record is written back at the
			// length it was read with.
			if(BSTRX.Items.Length > BaseItemCount + 6)
			{
				BSTRX[BaseItemCount + 2] = m_FreeSpaceBytes_Min.ToString();
				BSTRX[BaseItemCount + 3] = m_FreeSpaceBytes_Max.ToString();
				BSTRX[BaseItemCount + 4] = m_WatchMinutes.ToString();
				BSTRX[BaseItemCount + 5] = WatchStartTime.SaveDateTimeWithMillisec;
				BSTRX[BaseItemCount + 6] = ((int)WatcherStatus).ToString();
			}
			else if(BSTRX.Items.Length == BaseItemCount + 6)
			{
				BSTRX[BaseItemCount + 2] = m_FreeSpaceBytes_Min.ToString();
				BSTRX[BaseItemCount + 3] = m_FreeSpaceBytes_Max.ToString();
				BSTRX[BaseItemCount + 4] = m_WatchMinutes.ToString();
				BSTRX[BaseItemCount + 5] = WatchStartTime.SaveDateTimeWithMillisec;
			}
			else
			{
				// These items land at offsets 2 to 5 only when the list holds exactly
				// BaseItemCount + 2 items. No status is appended, so such a record grows to the
				// six-item layout.
				BSTRX.ItemList.Add(m_FreeSpaceBytes_Min.ToString());
				BSTRX.ItemList.Add(m_FreeSpaceBytes_Max.ToString());
				BSTRX.ItemList.Add(m_WatchMinutes.ToString());
				BSTRX.ItemList.Add(WatchStartTime.SaveDateTimeWithMillisec);
			}
			// Cores are written only when the record already has a slot at offset 7. Shorter
			// records are not extended to hold them.
			if(BSTRX.Items.Length >= BaseItemCount + 8)
			{
				BSTRX[BaseItemCount + 7] = EncodeWatchCores(WatchCores);
			}
		}

		public override string MessageCD_A { get { return "0090-010-A"; } } // 空き  90%以下
		public override string MessageCD_B { get { return "0090-010-B"; } } // 空き  45%以下
		public override string MessageCD_C { get { return "0090-010-C"; } } // 空き  15%以下
		public override string MessageCD_D { get { return "0090-010-D"; } } // 空き   5%以下

		public override AlterString[] GetAlterStrings()
		{
			// Reads through the getters, so the values come from the last watch core whenever one
			// is found.
			return new AlterString[]{
				new AlterString("%TotalMemorySize%", CapacityBytes.ToString("#,##0")),
				new AlterString("%TotalMemorySizeEdit%", FileControl.EditFileSize(CapacityBytes)),
				new AlterString("%FreeMemorySize%", FreeSpaceBytes_Average.ToString("#,##0")),
				new AlterString("%FreeMemorySizeEdit%", FileControl.EditFileSize(FreeSpaceBytes_Average)),
			};
		}


	}
}
