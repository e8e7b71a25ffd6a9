namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// The check after each enqueue pass; AliveWorkerThreadCount tells how many workers still run.
    /// </summary>
    public class NTServiceThreadCheckEventArgs : NTServiceEventArgs
    {
        public int AliveWorkerThreadCount { get; internal set; }
    }
}
