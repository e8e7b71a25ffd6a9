/*
 * Adds a settable watcher status to MNTBase. Both constructors start it at Unknown, and subclasses
 * set it later, as MNTCPUBusy does from a stored item.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Monitor
{
	public abstract class MNTBase_WithStatus : MNTBase
	{
		public WatcherStatusCode WatcherStatus { get; set; }

		public MNTBase_WithStatus (MonitorRecTypeCode inMonitorRecType, WatcherTypeCode inWatcherType, int inItemCount, string inOwnerID, string inOwnerCD, string inNodeID, UTCDateTime inOccurredTime) : base (inMonitorRecType, inWatcherType, inItemCount, inOwnerID, inOwnerCD, inNodeID, inOccurredTime)
		{
			WatcherStatus = WatcherStatusCode.Unknown;
		}
		
		internal MNTBase_WithStatus (BSTRX inBSTRX) : base (inBSTRX)
		{
			WatcherStatus = WatcherStatusCode.Unknown;
		}

	}
}
