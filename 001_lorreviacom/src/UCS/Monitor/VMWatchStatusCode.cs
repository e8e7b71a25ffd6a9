namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// The state of a watched virtual machine.
    /// </summary>
    public enum VMWatchStatusCode
    {
        Unknown = 0,
        Running = 100,
        Stopped = 200
    }
}
