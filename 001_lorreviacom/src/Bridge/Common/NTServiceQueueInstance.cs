namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// A unit of work that a queue service hands to its workers, again and again.
    /// </summary>
    public class NTServiceQueueInstance
    {
        /// <summary>
        /// True from Enqueue until a worker has finished it, so it is never queued twice at once.
        /// </summary>
        internal bool Queued { get; set; }
    }
}
