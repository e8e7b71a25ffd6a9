/*
 * Records one Windows event log entry as an EventLog monitor record and converts it to and from a
 * BSTRX item list. The live constructor copies log name, entry type, source, message ID and text
 * from EventLogData. The parsing and SetItem paths use offsets 0 to 6 after BaseItemCount and
 * treat the last two flags as optional for shorter records. ShrinkData and CleanupData trim the
 * message before it is stored or sent, and GetAlterStrings exposes the fields as placeholders.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Monitor
{
	/// <summary>
	/// Windowsイベントログ監視レコードクラス
	/// </summary>
	public class MNTEventLog : MNTBase
	{
		//隠し部屋
		private string m_LogName;
		/// <summary>
		/// Stored as the integer value of the entry type in item +1.
		/// </summary>
		private EventLogTypeCode m_EventLogType;
		private string m_Source;
		private long m_MessageCD;
		private string m_Message;
		/// <summary>
		/// Both flags default to false when read from records that lack them.
		/// </summary>
		private bool m_IsLocalChecked;
		/// <summary>
		/// Only this flag has a public setter, so it can change after construction and before
		/// SetItem.
		/// </summary>
		private bool m_IgnoredMessage;

		public string LogName
		{
			get { return (m_LogName); }
		}
		public EventLogTypeCode EventLogType
		{
			get { return (m_EventLogType); }
		}
		public string Source
		{
			get { return (m_Source); }
		}
		public long MessageCD
		{
			get { return (m_MessageCD); }
		}
		public string Message
		{
			get { return (m_Message); }
		}
		public bool IsLocalChecked
		{
			get { return (m_IsLocalChecked); }
		}
		public bool IgnoredMessage
		{
			get { return (m_IgnoredMessage); }
			set { m_IgnoredMessage = value; }
		}
		//生成メソッド
		public MNTEventLog(WatcherTypeCode inWatcherType, EventLogData inEventLogData, bool inIsLocalChecked, bool inIgnoredMessage)
			: base(MonitorRecTypeCode.EventLog, inWatcherType, NewestVersionBaseItemCount + 6, null, null, null, inEventLogData.OccurredTime)
		{
			m_LogName = inEventLogData.LogName;
			// The entry type number is cast straight to EventLogTypeCode, so the two enumerations
			// must share numeric values.
			m_EventLogType = GetEventLogType(inEventLogData);
			m_Source = inEventLogData.Source;
			m_MessageCD = inEventLogData.MessageCD;
			m_Message = inEventLogData.Message;
			m_IsLocalChecked = inIsLocalChecked;
			m_IgnoredMessage = inIgnoredMessage;
		}
		private EventLogTypeCode GetEventLogType(EventLogData inEventLogData)
		{
			return ((EventLogTypeCode)(inEventLogData.EntryType));
		}
		//解析式
		public MNTEventLog(BSTRX inBSTRX)
			:
			base(inBSTRX)
		{
			m_LogName = BSTRX[BaseItemCount];
			// The first five items are mandatory; parsing the type and message ID throws on
			// missing or non-numeric text.
			m_EventLogType = (EventLogTypeCode)(int.Parse(BSTRX[BaseItemCount + 1]));
			m_Source = BSTRX[BaseItemCount + 2];
			m_MessageCD = long.Parse(BSTRX[BaseItemCount + 3]);
			m_Message = BSTRX[BaseItemCount + 4];
			// Offsets +5 and +6 are checked separately, so a record may carry IsLocalChecked
			// without IgnoredMessage.
			if (BSTRX.Items.Length < (BaseItemCount + 6))
				m_IsLocalChecked = false;
			else
				m_IsLocalChecked = bool.Parse(BSTRX[BaseItemCount + 5]);
			if (BSTRX.Items.Length < (BaseItemCount + 7))
				m_IgnoredMessage = false;
			else
				m_IgnoredMessage = bool.Parse(BSTRX[BaseItemCount + 6]);
		}
		//実装メソッド
		public override void SetItem()
		{
			BSTRX[BaseItemCount] = m_LogName;
			BSTRX[BaseItemCount + 1] = ((int)(m_EventLogType)).ToString();
			BSTRX[BaseItemCount + 2] = m_Source;
			BSTRX[BaseItemCount + 3] = m_MessageCD.ToString();
			BSTRX[BaseItemCount + 4] = m_Message;
			// Flags missing from a short list are appended, so IsLocalChecked must be written
			// before IgnoredMessage to keep their offsets.
			if(BSTRX.Items.Length < (BaseItemCount + 6))
				BSTRX.ItemList.Add(m_IsLocalChecked.ToString());
			else
				BSTRX[BaseItemCount + 5] = m_IsLocalChecked.ToString();
			if (BSTRX.Items.Length < (BaseItemCount + 7))
				BSTRX.ItemList.Add(m_IgnoredMessage.ToString());
			else
				BSTRX[BaseItemCount + 6] = m_IgnoredMessage.ToString();
		}
		/// <summary>
		/// Cuts the message to the UTF-8 byte limit for event logs from the monitor INI settings,
		/// using the configured overflow string.
		/// </summary>
		public override void ShrinkData()
		{
			m_Message = ConvertMethod.ShrinkTextUseByteLength(
				m_Message, INIMonitorData.INIInstance.OverflowString_EventLog,
				INIMonitorData.INIInstance.MaximumByteLengthInUTF8_EventLog
			);
		}
		public override string MessageCD_A	//正常時
		{
			get { return ("0020-010-A"); }
		}
		/// <summary>
		/// Separate normal-case code for ignored messages; it is not an override, so only callers
		/// that check IgnoredMessage can choose it.
		/// </summary>
		public string MessageCD_A_IgnoreMessage	//正常時(無視メッセージ)
		{
			get { return ("0020-020-A"); }
		}
		public override string MessageCD_B	//異常時
		{
			get { throw new System.NotImplementedException(); }
		}
		public override string MessageCD_C	//生存
		{
			get { throw new System.NotImplementedException(); }
		}
		public override string MessageCD_D	//復帰
		{
			get { throw new System.NotImplementedException(); }
		}
		public override AlterString[] GetAlterStrings()
		{
			// EventLogType.ToString gives the enum member name rather than the stored number.
			return (new AlterString[]{
				new AlterString("%EventLogName%",LogName),
				new AlterString("%EventSource%",Source),
				new AlterString("%EventType%",EventLogType.ToString()),
				new AlterString("%EventMessageID%",MessageCD.ToString()),
				new AlterString("%EventMessage%",Message),
			});
		}
		public override void CleanupData()
		{
			base.CleanupData();
			m_LogName = ConvertMethod.CleanupString(m_LogName);
			m_Source = ConvertMethod.CleanupString(m_Source);
			// The message uses the multi-line cleanup, while log name and source use the
			// single-line one.
			m_Message = ConvertMethod.CleanupString_MultiLine(m_Message);
		}
	}
}
