using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// One event log entry as a watcher read it.
    /// </summary>
    public class EventLogData
    {
        public string LogName { get; set; }
        /// <summary>The EventLogEntryType value.</summary>
        public int EntryType { get; set; }
        public string Source { get; set; }
        public long MessageCD { get; set; }
        public string Message { get; set; }
        public UTCDateTime OccurredTime { get; set; }
    }
}
