namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// The watcher's own state when it made a record.
    /// </summary>
    public enum WatcherStatusCode
    {
        Unknown = 0,
        Normal = 100,
        Error = 300
    }
}
