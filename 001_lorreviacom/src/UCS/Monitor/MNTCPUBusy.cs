/*
 * Holds one CPU usage record for a named CPU, either created from a single measured sample or
 * loaded from a BSTRX whose item count shows which fields exist. After BaseItemCount the items are
 * start time, name, total, minimum, maximum, watch milliseconds, status and the encoded samples,
 * in that order. BusyPercent_Average takes the last sample when there is one, and otherwise
 * divides the total by the watched time. SetItem writes the fields back and appends any slots that
 * an older, shorter item list lacks.
 */
using System;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Monitor
{
	/// <summary>
	/// CPU使用率 -WithCore Version-
	/// メッセージコードが0070-010-A,B,C,Dであるもの
	/// </summary>
	public class MNTCPUBusy : MNTBase_WithCore_Float
	{
		#region Properties
		// WatchStartTimeに関するメモ
		// どのような場合でも WatchStartTime < OccurredTime
		// WithCore でない場合は、WatchStartTimeは OccurredTime に一致しない
		// WithCore である場合は <ItemList[BaseItemCount]> の WatchStartTime は OccurredTime と同一であらねばならない
		
		public override UTCDateTime WatchStartTime { get; protected set; }

		private string m_CPUName;
		public string CPUName { get { return m_CPUName; } }
		
		private double m_BusyPercent_Total;
		public double BusyPercent_Total { get { return m_BusyPercent_Total; } }
		/// <summary>
		/// Without samples, a total of 90000 over 3000 ms gives 30; zero milliseconds returns 0
		/// instead of dividing.
		/// </summary>
		public float BusyPercent_Average {
			get {
				if (WatchCoreFound == true) {
					return GetLastWatchCore().GettingValue;
				} else {
					if (m_WatchMilliSeconds == 0) return 0;
					return (float)(m_BusyPercent_Total/m_WatchMilliSeconds);
				}
			} 
		}
		
		private float m_BusyPercent_Min;
		public float BusyPercent_Min { get { return m_BusyPercent_Min; } }
		
		private float m_BusyPercent_Max;
		public float BusyPercent_Max { get { return m_BusyPercent_Max; } }

		private double m_WatchMilliSeconds;
		public double WatchMilliSeconds { get { return m_WatchMilliSeconds; } }
		#endregion Properties
		
		/// <summary>
		/// Eight slots follow the base items. The sample spans start to occurrence, so 10:00:00 to
		/// 10:00:05 gives 5000 ms.
		/// </summary>
		public MNTCPUBusy (WatcherTypeCode inWatcherType, UTCDateTime inWatchStartTime, string inCPUName, float inBusyPercent, UTCDateTime inOccurredTime) 
			: base (MonitorRecTypeCode.CPUBusy, inWatcherType, NewestVersionBaseItemCount + 8, null, null, null, inOccurredTime)
		{
			WatchStartTime = UTCDateTime.MinDateTime; // WatchCoreを利用する場合はInvalidMillisecとなる
			m_WatchMilliSeconds = -1; // old verion use

			m_CPUName = inCPUName;
			m_BusyPercent_Total = -1; // old verion use
			m_BusyPercent_Min = -1; // old verion use
			m_BusyPercent_Max = -1; // old verion use
			
			TimeSpan clsSpan = inOccurredTime.DateTime - inWatchStartTime.DateTime;
			AddWatchCore(new WatchCore_Float(inOccurredTime, (long)clsSpan.TotalMilliseconds, inBusyPercent));
		}

		public MNTCPUBusy (BSTRX inBSTRX) : base (inBSTRX)
		{
			WatchStartTime = new UTCDateTime(inBSTRX[BaseItemCount]);
			m_CPUName = inBSTRX [BaseItemCount + 1];
			m_BusyPercent_Total = double.Parse( inBSTRX [BaseItemCount + 2]);
			
			// Fewer than six items after the base means the total slot holds an average. That
			// value becomes both min and max, then is multiplied by the watched milliseconds, so
			// 40 over 2000 ms gives a total of 80000.
			if (inBSTRX.Items.Length < (BaseItemCount + 6)) {
				m_BusyPercent_Min = (float)m_BusyPercent_Total; // same values
				m_BusyPercent_Max = (float)m_BusyPercent_Total; // same values
				
				TimeSpan clsSpan = this.OccurredTime.DateTime - WatchStartTime.DateTime;
				m_WatchMilliSeconds = clsSpan.TotalMilliseconds;
				if (m_WatchMilliSeconds < 1) m_WatchMilliSeconds = 1; // 0除算回避
				
				m_BusyPercent_Total *= m_WatchMilliSeconds; // トータル値を時間値に戻しておく
			}
			else 
			{
				m_BusyPercent_Min = float.Parse( inBSTRX [BaseItemCount + 3]);
				m_BusyPercent_Max = float.Parse( inBSTRX [BaseItemCount + 4]);
				m_WatchMilliSeconds = double.Parse( inBSTRX [BaseItemCount + 5]);
            }
			
			if (inBSTRX.Items.Length < (BaseItemCount + 7)) {
				WatcherStatus = WatcherStatusCode.Unknown;
			} else {
				WatcherStatus = (WatcherStatusCode)int.Parse(inBSTRX [BaseItemCount + 6]);
			}
			
			// Without the eighth slot the record has no samples, so BusyPercent_Average falls back
			// to total over time.
			if (inBSTRX.Items.Length < (BaseItemCount + 8)) {
				WatchCores = null;
			} else {
				WatchCores = DecodeWatchCores(inBSTRX[BaseItemCount + 7]);
			}
		}
		
		public override void SetItem ()
		{
			BSTRX [BaseItemCount] = WatchStartTime.SaveDateTimeWithMillisec;
			BSTRX [BaseItemCount + 1] = m_CPUName;
			BSTRX [BaseItemCount + 2] = m_BusyPercent_Total.ToString();
			
			// Appended items land in slot order, so min, max and milliseconds reach +3, +4 and +5
			// when exactly three items follow the base.
			if (BSTRX.Items.Length < (BaseItemCount + 6)) {
				BSTRX.ItemList.Add(m_BusyPercent_Min.ToString());
				BSTRX.ItemList.Add(m_BusyPercent_Max.ToString());
				BSTRX.ItemList.Add(m_WatchMilliSeconds.ToString());
			}
			else
			{
				BSTRX [BaseItemCount + 3] = m_BusyPercent_Min.ToString();
				BSTRX [BaseItemCount + 4] = m_BusyPercent_Max.ToString();
				BSTRX [BaseItemCount + 5] = m_WatchMilliSeconds.ToString();
            }
			
			if (BSTRX.Items.Length < (BaseItemCount + 7)) {
				BSTRX.ItemList.Add(((int)WatcherStatus).ToString());
			} else {
				BSTRX[BaseItemCount + 6] = ((int)WatcherStatus).ToString();
			}
			
			// Samples are written only into an existing eighth slot; a shorter record is saved
			// without them.
			if (BSTRX.Items.Length >= (BaseItemCount + 8)) {
				BSTRX[BaseItemCount + 7] = EncodeWatchCores(WatchCores);
			}
		}

		public override string MessageCD_A { get { return "0070-010-A"; } }
		public override string MessageCD_B { get { return "0070-010-B"; } }
		public override string MessageCD_C { get { return "0070-010-C"; } }
		public override string MessageCD_D { get { return "0070-010-D"; } }

		/// <summary>
		/// Fills the %CPUName% and %CPUBusyPercent% placeholders; the average is shown with one
		/// decimal, so 5 becomes "5.0".
		/// </summary>
		public override AlterString[] GetAlterStrings ()
		{
			return new AlterString[] {
				new AlterString("%CPUName%", m_CPUName),
				new AlterString("%CPUBusyPercent%", BusyPercent_Average.ToString("##0.0"))};
		}
		
		 public override void CleanupData ()
		 {
			 base.CleanupData();
			 m_CPUName = ConvertMethod.CleanupString(m_CPUName);
		 }

	}
}
