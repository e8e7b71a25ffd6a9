/*
 * Builds a Custom0 record through MNTCustomBase with a fixed item count of 15 and adds nothing of
 * its own. The four building constructors differ in two ways: owner ID, owner CD and node ID are
 * either passed in or left null, and the value is given either as a double total or as a float
 * average. The BSTRX constructor loads a stored record entirely through the base.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Monitor
{
	public class MNTCustom0 : MNTCustomBase
	{
		/// <summary>
		/// Owner ID, owner CD and node ID go to the base as null. The double parameter is a total,
		/// not an average, which is what separates this overload from the float ones below.
		/// </summary>
		public MNTCustom0 (WatcherTypeCode inWatcherType, UTCDateTime inOccurredTime,
		                   UTCDateTime inWatchStartTime,
		                   string inCustomOrderName, string inCustomKeyString, string inCustomValueString,
		                   string inCustomKey1, string inCustomKey2, string inCustomKey3, string inCustomKey4, string inCustomKey5,
		                   CustomStatusCode inCustomStatus, string inCustomWatchCD, double inCustomValue_Total, float inCustomValue_Minimum, float inCustomValue_Maximum)
		: base (MonitorRecTypeCode.Custom0, inWatcherType, null, null, null, 15, inOccurredTime, 
		        inWatchStartTime, inCustomOrderName, inCustomKeyString, inCustomValueString,
		        inCustomKey1, inCustomKey2, inCustomKey3, inCustomKey4, inCustomKey5,
		        inCustomStatus, inCustomWatchCD, inCustomValue_Total, inCustomValue_Minimum, inCustomValue_Maximum)
		{
		}

		/// <summary>
		/// Same as the constructor above, but it carries the given owner ID, owner CD and node ID.
		/// </summary>
		public MNTCustom0 (WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, UTCDateTime inOccurredTime,
		                   UTCDateTime inWatchStartTime,
		                   string inCustomOrderName, string inCustomKeyString, string inCustomValueString,
		                   string inCustomKey1, string inCustomKey2, string inCustomKey3, string inCustomKey4, string inCustomKey5,
		                   CustomStatusCode inCustomStatus, string inCustomWatchCD, double inCustomValue_Total, float inCustomValue_Minimum, float inCustomValue_Maximum)
		: base (MonitorRecTypeCode.Custom0, inWatcherType, inOwnerID, inOwnerCD, inNodeID, 15, inOccurredTime, 
		        inWatchStartTime, inCustomOrderName, inCustomKeyString, inCustomValueString,
		        inCustomKey1, inCustomKey2, inCustomKey3, inCustomKey4, inCustomKey5,
		        inCustomStatus, inCustomWatchCD, inCustomValue_Total, inCustomValue_Minimum, inCustomValue_Maximum)
		{
		}

		/// <summary>
		/// C# picks this float-average overload for a float argument and also for an int one,
		/// because int to float is the better conversion. Only a double argument reaches the total
		/// overloads.
		/// </summary>
		public MNTCustom0 (WatcherTypeCode inWatcherType, UTCDateTime inOccurredTime,
		                   UTCDateTime inWatchStartTime,
		                   string inCustomOrderName, string inCustomKeyString, string inCustomValueString,
		                   string inCustomKey1, string inCustomKey2, string inCustomKey3, string inCustomKey4, string inCustomKey5,
		                   CustomStatusCode inCustomStatus, string inCustomWatchCD, float inCustomValue_Average, float inCustomValue_Minimum, float inCustomValue_Maximum)
		: base (MonitorRecTypeCode.Custom0, inWatcherType, null, null, null, 15, inOccurredTime, 
		        inWatchStartTime, inCustomOrderName, inCustomKeyString, inCustomValueString,
		        inCustomKey1, inCustomKey2, inCustomKey3, inCustomKey4, inCustomKey5,
		        inCustomStatus, inCustomWatchCD, inCustomValue_Average, inCustomValue_Minimum, inCustomValue_Maximum)
		{
		}

		/// <summary>
		/// Average form that passes the owner and node values through to the base.
		/// </summary>
		public MNTCustom0 (WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, UTCDateTime inOccurredTime,
		                   UTCDateTime inWatchStartTime,
		                   string inCustomOrderName, string inCustomKeyString, string inCustomValueString,
		                   string inCustomKey1, string inCustomKey2, string inCustomKey3, string inCustomKey4, string inCustomKey5,
		                   CustomStatusCode inCustomStatus, string inCustomWatchCD, float inCustomValue_Average, float inCustomValue_Minimum, float inCustomValue_Maximum)
		: base (MonitorRecTypeCode.Custom0, inWatcherType, inOwnerID, inOwnerCD, inNodeID, 15, inOccurredTime, 
		        inWatchStartTime, inCustomOrderName, inCustomKeyString, inCustomValueString,
		        inCustomKey1, inCustomKey2, inCustomKey3, inCustomKey4, inCustomKey5,
		        inCustomStatus, inCustomWatchCD, inCustomValue_Average, inCustomValue_Minimum, inCustomValue_Maximum)
		{
		}
		
		/// <summary>
		/// Every field is read by MNTCustomBase; this class adds no items.
		/// </summary>
		public MNTCustom0 (BSTRX inBSTRX) : base (inBSTRX)
		{
		}
	}
}
