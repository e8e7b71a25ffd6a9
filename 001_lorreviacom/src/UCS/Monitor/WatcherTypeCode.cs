namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// The watcher program that made a record.
    /// </summary>
    public enum WatcherTypeCode
    {
        UCSWindowsWatcher = 100
    }
}
