namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// The work of one worker thread of a queue service, given each queued instance in turn.
    /// </summary>
    public abstract class NTServiceQueueWorker
    {
        public NTServiceQueueBase NTServiceQueueBase { get; private set; }

        protected NTServiceQueueWorker(NTServiceQueueBase inNTServiceQueueBase)
        {
            NTServiceQueueBase = inNTServiceQueueBase;
        }

        public abstract void ExecQueue(NTServiceQueueInstance inNTServiceQueueInstance);
    }
}
