namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// A service's state; the values of ServiceControllerStatus.
    /// </summary>
    public enum ServiceStatusCode
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }
}
