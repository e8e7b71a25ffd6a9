/*
 * Carries one TCP port check result as a monitor record: the endpoint shown to users, the port
 * description, success and failure counts, the minimum, maximum and average response times in
 * milliseconds, and a connection message. The value constructor builds the record from measured
 * results. The BSTRX constructor reads it back from stored items, and SetItem writes the fields
 * into the same eight slots after the base items, so those two must keep one order.
 * GetAlterStrings feeds the values into message templates, and CleanupData tidies the text.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using System.Xml.Serialization;
using System.ServiceModel;

#pragma warning disable 1591


namespace lorrevia.com.UCS.Monitor
{
	public class MNTTCPPort : MNTBase
	{
		private string m_ForDisplayEndpoint;

		public string ForDisplayEndpoint
		{
			get { return m_ForDisplayEndpoint; }
		}

		public TCPPortInfo TCPPortInfo
		{
			get;
			private set;
		}

		private int m_SuccessCount;

		public int SuccessCount
		{
			get { return m_SuccessCount; }
		}

		private int m_FailureCount;

		public int FailCount
		{
			get { return m_FailureCount; }
		}

		private long m_MinimumResponseTimeMilliSeconds;

		public long MinimumResponseTimeMilliSeconds
		{
			get { return m_MinimumResponseTimeMilliSeconds; }
		}

		private long m_MaximumResponseTimeMilliSeconds;

		public long MaximumResponseTimeMilliSeconds
		{
			get { return m_MaximumResponseTimeMilliSeconds; }
		}

		private long m_AverageResponseTimeMilliSeconds;

		public long AverageResponseTimeMilliSeconds
		{
			get { return m_AverageResponseTimeMilliSeconds; }
		}

		/// <summary>
		/// Rebuilds a total from the stored average. For example, an average of 120 ms over 5
		/// successes gives 600, and zero successes give 0.
		/// </summary>
		public long TotalAverageResponseTimeMilliSeconds
		{
			get { return AverageResponseTimeMilliSeconds * SuccessCount; }
		}

		private string m_Message;

		public string Message
		{
			get { return m_Message; }
		}

		/// <summary>
		/// The base call reserves NewestVersionBaseItemCount + 8 items, one for each field that
		/// SetItem writes at offsets 0 to 7 after BaseItemCount.
		/// </summary>
		public MNTTCPPort(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inForDisplayEndpoint, TCPPortInfo inTCPPortInfo, int inSuccessCount, int inFailCount, long inMinimumResponseTimeMilliSeconds, long inMaximumResponseTimeMilliSeconds, long inAverageResponseTimeMilliSeconds, string inMessage)
			: base(MonitorRecTypeCode.TCPPort, inWatcherType, MNTBase.NewestVersionBaseItemCount + 8, inOwnerID, inOwnerCD, inNodeID, null)
		{
			m_ForDisplayEndpoint = inForDisplayEndpoint;
			TCPPortInfo = inTCPPortInfo;
			m_SuccessCount = inSuccessCount;
			m_FailureCount = inFailCount;
			m_MinimumResponseTimeMilliSeconds = inMinimumResponseTimeMilliSeconds;
			m_MaximumResponseTimeMilliSeconds = inMaximumResponseTimeMilliSeconds;
			m_AverageResponseTimeMilliSeconds = inAverageResponseTimeMilliSeconds;
			m_Message = inMessage;
		}

		/// <summary>
		/// Reads the eight fields in the order SetItem writes them. A non-numeric count or time
		/// item makes Parse throw a FormatException.
		/// </summary>
		public MNTTCPPort(BSTRX inBSTRX)
			: base(inBSTRX)
		{
			m_ForDisplayEndpoint = BSTRX[BaseItemCount];
			TCPPortInfo = new TCPPortInfo(BSTRX[BaseItemCount + 1]);
			m_SuccessCount = int.Parse(BSTRX[BaseItemCount + 2]);
			m_FailureCount = int.Parse(BSTRX[BaseItemCount + 3]);
			m_MinimumResponseTimeMilliSeconds = long.Parse(BSTRX[BaseItemCount + 4]);
			m_MaximumResponseTimeMilliSeconds = long.Parse(BSTRX[BaseItemCount + 5]);
			m_AverageResponseTimeMilliSeconds = long.Parse(BSTRX[BaseItemCount + 6]);
			m_Message = BSTRX[BaseItemCount + 7];
		}

		public override void SetItem()
		{
			BSTRX[BaseItemCount] = m_ForDisplayEndpoint;
			// TCPPortInfo takes a single slot holding its encoded string, and the BSTRX
			// constructor rebuilds it through new TCPPortInfo(string).
			BSTRX[BaseItemCount + 1] = TCPPortInfo.EncodeString;
			BSTRX[BaseItemCount + 2] = m_SuccessCount.ToString();
			BSTRX[BaseItemCount + 3] = m_FailureCount.ToString();
			BSTRX[BaseItemCount + 4] = m_MinimumResponseTimeMilliSeconds.ToString();
			BSTRX[BaseItemCount + 5] = m_MaximumResponseTimeMilliSeconds.ToString();
			BSTRX[BaseItemCount + 6] = m_AverageResponseTimeMilliSeconds.ToString();
			BSTRX[BaseItemCount + 7] = m_Message;
		}

		public override string MessageCD_A
		{
			get
			{
				// SuccessCount of zero selects the -030 code, and any success above zero selects
				// -031.
				if(SuccessCount == 0) return "0010-030-A"; // TCP接続障害 : Once Fail
				else return "0010-031-A"; // TCP接続障害(閾値以下)
			}
		}
		public override string MessageCD_B { get { return "0010-030-B"; } } // TCP接続障害 : Recovery
		public override string MessageCD_C { get { return "0010-030-C"; } } // TCP接続障害 : Once OK
		public override string MessageCD_D { get { return "0010-030-D"; } } // TCP接続障害 : Out Of Threshold

		public override AlterString[] GetAlterStrings()
		{
			// Counts and times use the "#,##0" pattern, so 12345 becomes "12,345" under a comma
			// group separator.
			return new AlterString[]{
				new AlterString("%ForDisplayEndpoint%", ForDisplayEndpoint),
				new AlterString("%FQDN%", TCPPortInfo.FQDN),
				new AlterString("%PortType%", TCPPortInfo.PortType.ToString()),
				new AlterString("%PortNumber%", TCPPortInfo.PortNumber.ToString()),
				new AlterString("%ConnectMessage%", Message),
				new AlterString("%SuccessCount%", SuccessCount.ToString("#,##0")),
				new AlterString("%FailCount%", FailCount.ToString("#,##0")),
				new AlterString("%MinimumResponseTime%", MinimumResponseTimeMilliSeconds.ToString("#,##0")),
				new AlterString("%AverageResponseTime%", AverageResponseTimeMilliSeconds.ToString("#,##0")),
				new AlterString("%MaximumResponseTime%", MaximumResponseTimeMilliSeconds.ToString("#,##0")),
			};
		}

		public override void CleanupData()
		{
			base.CleanupData();
			m_ForDisplayEndpoint = ConvertMethod.CleanupString(m_ForDisplayEndpoint);
			// FQDN is cleaned on the TCPPortInfo object itself, so any other holder of that
			// instance, including the caller that passed it in, sees the cleaned value.
			TCPPortInfo.FQDN = ConvertMethod.CleanupString(TCPPortInfo.FQDN);
			// Message uses the multi-line variant, unlike the endpoint and FQDN.
			m_Message = ConvertMethod.CleanupString_MultiLine(m_Message);
		}

	}
}
