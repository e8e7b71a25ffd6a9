/*
 * Records one drive-capacity reading as a DiskSpace monitor record and converts it to and from a
 * BSTRX item list. The sampling constructors take the size and free space either from arguments or
 * from a DriveInfo, store them in a WatchCore_Long and leave the aggregate fields at -1. The
 * parsing constructor instead reads totals, min/max, count, watcher status and encoded watch cores
 * from fixed offsets after BaseItemCount, and accepts shorter records. SetItem writes the same
 * fields back at the same offsets, and GetAlterStrings puts the averaged sizes into message
 * placeholders.
 */
using System;
using System.IO;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Monitor
{
	/// <summary>
	/// ドライブ容量監視レコードクラス
	/// </summary>
	public class MNTDiskSpace : MNTBase_WithCore_Long
	{
		//隠し部屋
		private string m_DriveName;
		private string m_VolumeLabel;
		/// <summary>
		/// Totals, minimums, maximums and the count stay -1 when the record comes from a live
		/// sample, and hold parsed values when it is read from a BSTRX.
		/// </summary>
		private long m_CapacityBytes_Total;
		private long m_CapacityBytes_Min;
		private long m_CapacityBytes_Max;
		private long m_FreeSpaceBytes_Total;
		private long m_FreeSpaceBytes_Min;
		private long m_FreeSpaceBytes_Max;
		/// <summary>
		/// Divisor for the average properties when no watch core is present.
		/// </summary>
		private int m_WatchCount;

		public string DriveName
		{
			get { return (m_DriveName); }
		}
		public string VolumeLabel
		{
			get { return (m_VolumeLabel); }
		}
		public long CapacityBytes_Total
		{
			get { return (m_CapacityBytes_Total); }
		}
		public long CapacityBytes_Average
		{
			get
			{
				// A stored watch core takes precedence over the aggregates; otherwise the total is
				// divided by the count, e.g. a total of 300 over a count of 3 gives 100.
				if (WatchCoreFound)
					return (GetLastWatchCore().GettingValue_Capacity);
				else
					return (m_CapacityBytes_Total / m_WatchCount);
			}
		}
		public long CapacityBytes_Min
		{
			get { return (m_CapacityBytes_Min); }
		}
		public long CapacityBytes_Max
		{
			get { return (m_CapacityBytes_Max); }
		}
		public long FreeSpaceBytes_Total
		{
			get { return (m_FreeSpaceBytes_Total); }
		}
		public long FreeSpaceBytes_Average
		{
			get
			{
				if (WatchCoreFound)
					return (GetLastWatchCore().GettingValue_Free);
				else
					return (m_FreeSpaceBytes_Total / m_WatchCount);
			}
		}
		public float FreeSpacePercent_Average
		{
			// The multiplication by 100 happens in long before the conversion to double, e.g. free
			// 25 and capacity 200 give 2500 / 200 = 12.5.
			get { return ((float)((double)(FreeSpaceBytes_Average * 100) / (double)CapacityBytes_Average)); }
		}
		public long FreeSpaceBytes_Min
		{
			get { return (m_FreeSpaceBytes_Min); }
		}
		public long FreeSpaceBytes_Max
		{
			get { return (m_FreeSpaceBytes_Max); }
		}
		public int WatchCount
		{
			get { return (m_WatchCount); }
		}
		//生成メソッド
		public MNTDiskSpace(WatcherTypeCode inWatcherType, UTCDateTime inWatchStartTime, string inDriveName, string inVolumeLabel, long inCapacityBytes, long inFreeSpaceBytes, UTCDateTime inOccurredTime)
			: this(inWatcherType, null, null, null, inWatchStartTime, inDriveName, inVolumeLabel, inCapacityBytes, inFreeSpaceBytes, inOccurredTime)
		{
		}
		/// <summary>
		/// The base item count plus 11 covers the eleven slots, offsets 0 through 10, that SetItem
		/// fills.
		/// </summary>
		public MNTDiskSpace(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, UTCDateTime inWatchStartTime, string inDriveName, string inVolumeLabel, long inCapacityBytes, long inFreeSpaceBytes, UTCDateTime inOccurredTime)
			: base(MonitorRecTypeCode.DiskSpace, inWatcherType, NewestVersionBaseItemCount + 11, inOwnerID, inOwnerCD, inNodeID, inOccurredTime)
		{
			m_DriveName = EditDriveName(inDriveName);
			m_VolumeLabel = inVolumeLabel;
			m_CapacityBytes_Total = -1;
			m_CapacityBytes_Min = -1;
			m_CapacityBytes_Max = -1;
			m_FreeSpaceBytes_Total = -1;
			m_FreeSpaceBytes_Min = -1;
			m_FreeSpaceBytes_Max = -1;
			m_WatchCount = -1;
			// Elapsed milliseconds from watch start to occurrence go into the sample, e.g. an
			// occurrence 90 seconds after the start gives 90000.
			TimeSpan wts = inOccurredTime.DateTime - inWatchStartTime.DateTime;
			// The free space is passed before the capacity in the WatchCore_Long arguments.
			AddWatchCore(
				new WatchCore_Long(
					inOccurredTime,
					(long)(wts.TotalMilliseconds),
					inFreeSpaceBytes,
					inCapacityBytes
				)
			);
		}
		public MNTDiskSpace(WatcherTypeCode inWatcherType, UTCDateTime inWatchStartTime, DriveInfo inDriveInfo, UTCDateTime inOccurredTime)
			: this(inWatcherType, null, null, null, inWatchStartTime, inDriveInfo, inOccurredTime)
		{
		}
		/// <summary>
		/// Same as the explicit-value constructor, but name, label, TotalFreeSpace and TotalSize
		/// are read from the DriveInfo, so the drive must be ready for those reads.
		/// </summary>
		public MNTDiskSpace(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, UTCDateTime inWatchStartTime, DriveInfo inDriveInfo, UTCDateTime inOccurredTime)
			: base(MonitorRecTypeCode.DiskSpace, inWatcherType, NewestVersionBaseItemCount + 11, inOwnerID, inOwnerCD, inNodeID, inOccurredTime)
		{
			m_DriveName = EditDriveName(inDriveInfo.Name);
			m_VolumeLabel = inDriveInfo.VolumeLabel;
			m_CapacityBytes_Total = -1;
			m_CapacityBytes_Min = -1;
			m_CapacityBytes_Max = -1;
			m_FreeSpaceBytes_Total = -1;
			m_FreeSpaceBytes_Min = -1;
			m_FreeSpaceBytes_Max = -1;
			m_WatchCount = -1;
			TimeSpan wts = inOccurredTime.DateTime - inWatchStartTime.DateTime;
			AddWatchCore(
				new WatchCore_Long(
					inOccurredTime,
					(long)(wts.TotalMilliseconds),
					inDriveInfo.TotalFreeSpace,
					inDriveInfo.TotalSize
				)
			);
		}
		/// <summary>
		/// Removes one trailing backslash and upper-cases the result, e.g. "c:\" becomes "C:" and
		/// "d:" becomes "D:".
		/// </summary>
		public static string EditDriveName(string inDriveName)
		{
			if (inDriveName.EndsWith("\\"))
				return (inDriveName.Substring(0, inDriveName.Length - 1).ToUpper());
			else
				return (inDriveName.ToUpper());
		}
		//解析式
		public MNTDiskSpace(BSTRX inBSTRX)
			: base(inBSTRX)
		{
			//監視結果セット
			m_DriveName = BSTRX[BaseItemCount];
			m_VolumeLabel = BSTRX[BaseItemCount + 1];
			// Offsets +2 and +3 must parse as long, so the constructor throws on a record too
			// short to have them or on non-numeric text there.
			m_CapacityBytes_Total = long.Parse(BSTRX[BaseItemCount + 2]);
			m_FreeSpaceBytes_Total = long.Parse(BSTRX[BaseItemCount + 3]);
			// A record without the min/max/count items treats its single totals as both minimum
			// and maximum, with a count of 1.
			if (inBSTRX.Items.Length < (BaseItemCount + 9))
			{
				m_CapacityBytes_Min = m_CapacityBytes_Total;
				m_CapacityBytes_Max = m_CapacityBytes_Total;
				m_FreeSpaceBytes_Min = m_FreeSpaceBytes_Total;
				m_FreeSpaceBytes_Max = m_FreeSpaceBytes_Total;
				m_WatchCount = 1;
			}
			else
			{
				m_CapacityBytes_Min = long.Parse(BSTRX[BaseItemCount + 4]);
				m_CapacityBytes_Max = long.Parse(BSTRX[BaseItemCount + 5]);
				m_FreeSpaceBytes_Min = long.Parse(BSTRX[BaseItemCount + 6]);
				m_FreeSpaceBytes_Max = long.Parse(BSTRX[BaseItemCount + 7]);
				m_WatchCount = int.Parse(BSTRX[BaseItemCount + 8]);
			}
			// Records without a status item get Unknown; otherwise the stored integer is cast to
			// WatcherStatusCode.
			if (inBSTRX.Items.Length < (BaseItemCount + 10))
				WatcherStatus = WatcherStatusCode.Unknown;
			else
				WatcherStatus = (WatcherStatusCode)int.Parse(inBSTRX[BaseItemCount + 9]);
			// Watch cores are read only from records that have the eleventh extra item; otherwise
			// none are kept.
			if (inBSTRX.Items.Length < (BaseItemCount + 11))
				WatchCores = null;
			else
				WatchCores = DecodeWatchCores(inBSTRX[BaseItemCount + 10]);
		}
		//実装メソッド
		public override void SetItem()
		{
			BSTRX[BaseItemCount] = m_DriveName;
			BSTRX[BaseItemCount + 1] = m_VolumeLabel;
			BSTRX[BaseItemCount + 2] = m_CapacityBytes_Total.ToString();
			BSTRX[BaseItemCount + 3] = m_FreeSpaceBytes_Total.ToString();
			// Short lists are extended by appending, so these Add calls must run in this order to
			// land at offsets +4 to +8.
			if (BSTRX.Items.Length < (BaseItemCount + 9))
			{
				BSTRX.ItemList.Add(m_CapacityBytes_Min.ToString());
				BSTRX.ItemList.Add(m_CapacityBytes_Max.ToString());
				BSTRX.ItemList.Add(m_FreeSpaceBytes_Min.ToString());
				BSTRX.ItemList.Add(m_FreeSpaceBytes_Max.ToString());
				BSTRX.ItemList.Add(m_WatchCount.ToString());
			}
			else
			{
				BSTRX[BaseItemCount + 4] = m_CapacityBytes_Min.ToString();
				BSTRX[BaseItemCount + 5] = m_CapacityBytes_Max.ToString();
				BSTRX[BaseItemCount + 6] = m_FreeSpaceBytes_Min.ToString();
				BSTRX[BaseItemCount + 7] = m_FreeSpaceBytes_Max.ToString();
				BSTRX[BaseItemCount + 8] = m_WatchCount.ToString();
			}
			if (BSTRX.Items.Length < (BaseItemCount + 10))
				BSTRX.ItemList.Add(((int)(WatcherStatus)).ToString());
			else
				BSTRX[BaseItemCount + 9] = ((int)(WatcherStatus)).ToString();
			// The encoded watch cores overwrite the slot only when it already exists; no item is
			// appended for them.
			if (BSTRX.Items.Length >= (BaseItemCount + 11))
				BSTRX[BaseItemCount + 10] = EncodeWatchCores(WatchCores);
		}
		/// <summary>
		/// Code for the normal case; B below is used for the abnormal case.
		/// </summary>
		public override string MessageCD_A	//正常時
		{
			get { return ("0050-010-A"); }
		}
		public override string MessageCD_B	//異常時
		{
			get { return ("0050-010-B"); }
		}
		/// <summary>
		/// The alive and recovery codes are not supported for this record and throw.
		/// </summary>
		public override string MessageCD_C	//生存
		{
			get { throw new NotImplementedException(); }
		}
		public override string MessageCD_D	//復帰
		{
			get { throw new NotImplementedException(); }
		}
		public override AlterString[] GetAlterStrings()
		{
			AlterString[] alts = new AlterString[5];
			// An empty label shows the bare drive name; otherwise the label follows in
			// parentheses, e.g. "C:(DATA)".
			if (VolumeLabel.Length == 0)
			{
				alts[0] = new AlterString("%DriveName%", DriveName);
			}
			else
			{
				alts[0] = new AlterString("%DriveName%", DriveName + "(" + VolumeLabel + ")");
			}
			// Sizes come from the averaged values, once as grouped digits and once through
			// FileControl.EditFileSize.
			alts[1] = new AlterString("%TotalDiskSize%", CapacityBytes_Average.ToString("#,##0"));
			alts[2] = new AlterString("%TotalDiskSizeEdit%", FileControl.EditFileSize(CapacityBytes_Average));
			alts[3] = new AlterString("%FreeDiskSize%", FreeSpaceBytes_Average.ToString("#,##0"));
			alts[4] = new AlterString("%FreeDiskSizeEdit%", FileControl.EditFileSize(FreeSpaceBytes_Average));
			return (alts);
		}
		/// <summary>
		/// Base cleanup runs first, then the two strings this class adds.
		/// </summary>
		public override void CleanupData()
		{
			base.CleanupData();
			m_DriveName = ConvertMethod.CleanupString(m_DriveName);
			m_VolumeLabel = ConvertMethod.CleanupString(m_VolumeLabel);
		}
	}
}
