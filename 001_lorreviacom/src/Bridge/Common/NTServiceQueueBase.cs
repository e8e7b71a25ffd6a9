/*
 * m_Queue is the only shared work state, and it is also the lock for each instance's Queued flag.
 * Because of that, an instance is never in the queue twice and is not queued again while a worker
 * runs it. m_StopEvent ends the monitor's interval waits and wakes idle workers early, and workers
 * check StopRequested before each dequeue. The monitor thread owns the worker list and joins every
 * worker as it leaves, and OnStop joins the monitor. As a result, a stop returns only once every
 * worker has finished its current instance.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// A service that queues instances for worker threads. On start: InitializeEvent (a Cancel
    /// refuses the start), then on its own thread the start wait of ServiceStartWaitSeconds,
    /// MonitorStartEvent (a Cancel stops the service), WorkerThreadCount workers, and every
    /// CheckEnqueueIntervalMilliseconds CheckEnqueue, MonitorEvent and ThreadCheckEvent. A worker
    /// with nothing queued waits WorkerThreadIntervalMilliseconds. On stop StopRequested turns true
    /// and the threads end.
    /// </summary>
    public abstract class NTServiceQueueBase : NTServiceBase
    {
        /// <summary>
        /// Every read and write is done under a lock on this queue, including changes to each
        /// instance's Queued flag.
        /// </summary>
        private readonly Queue<NTServiceQueueInstance> m_Queue = new Queue<NTServiceQueueInstance>();
        /// <summary>
        /// Manual reset, so one Set releases the monitor and every waiting worker at once, and
        /// stays set until the next OnStart resets it.
        /// </summary>
        private readonly ManualResetEvent m_StopEvent = new ManualResetEvent(false);
        private readonly List<Thread> m_WorkerThreads = new List<Thread>();
        private Thread m_MonitorThread;
        /// <summary>
        /// Empty rather than null so CheckStartArguments works even before OnStart.
        /// </summary>
        private string[] m_StartArguments = new string[0];

        /// <summary>
        /// Zero, the default in both constructors, skips the start wait: WaitOne(0) returns at once
        /// unless stop was already signalled.
        /// </summary>
        public int ServiceStartWaitSeconds { get; set; }
        public int WorkerThreadCount { get; set; }
        public int WorkerThreadIntervalMilliseconds { get; set; }
        public int CheckEnqueueIntervalMilliseconds { get; set; }

        public bool StopRequested { get; private set; }

        /// <summary>
        /// Leaves WorkerThreadCount at zero, so the monitor starts no workers unless it is set.
        /// </summary>
        public NTServiceQueueBase() { }

        public NTServiceQueueBase(string inSystemCD, ResourceBase inResourceBase) : base(inSystemCD, inResourceBase)
        {
            WorkerThreadCount = 1;
            WorkerThreadIntervalMilliseconds = 1000;
            CheckEnqueueIntervalMilliseconds = 60000;
        }

        public virtual void InitializeEvent(Object sender, NTServiceEventArgs e) { }
        public virtual void MonitorStartEvent(Object sender, NTServiceEventArgs e) { }
        public virtual void MonitorEvent(Object sender, NTServiceEventArgs e) { }
        public virtual void ThreadCheckEvent(Object sender, NTServiceThreadCheckEventArgs e) { }
        /// <summary>
        /// Called once on each worker thread, so each worker holds its own worker object for its
        /// whole life.
        /// </summary>
        public abstract NTServiceQueueWorker GetQueueWorker();
        /// <summary>
        /// Runs on the monitor thread at every interval, before MonitorEvent.
        /// </summary>
        public abstract void CheckEnqueue();

        /// <summary>
        /// Whether the start arguments hold the argument, in any case.
        /// </summary>
        public bool CheckStartArguments(string inArgument)
        {
            return Array.Exists(m_StartArguments, a => string.Equals(a, inArgument, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Queues the instance unless it is queued or being worked on already.
        /// </summary>
        public void Enqueue(NTServiceQueueInstance inInstance)
        {
            lock (m_Queue)
            {
                // Queued stays true until a worker has finished ExecQueue on the instance, so an
                // Enqueue in that time is dropped.
                if (inInstance.Queued)
                {
                    return;
                }
                inInstance.Queued = true;
                m_Queue.Enqueue(inInstance);
            }
        }

        /// <summary>
        /// Stops the service from inside it, and ends the process when its host leaves it running
        /// (Mono's mono-service does).
        /// </summary>
        public void AbortMyService()
        {
            // A separate thread lets the caller, usually the monitor, return and finish its joins
            // while OnStop waits for it through Join.
            new Thread(() =>
            {
                Stop();
                Environment.Exit(1);
            }).Start();
        }

        protected override void OnStart(string[] args)
        {
            // A null argument list from the host becomes empty for CheckStartArguments.
            m_StartArguments = args ?? new string[0];
            StopRequested = false;
            // Reset so a restart of the same object does not see the previous stop signal and end
            // at once.
            m_StopEvent.Reset();
            NTServiceEventArgs _Event = new NTServiceEventArgs();
            InitializeEvent(this, _Event);
            if (_Event.Cancel)
            {
                // ExitCode is set before throwing so the service host records a failed start.
                ExitCode = 1;
                throw new UserException(ServiceName + " was not started.");
            }
            // Background, so the monitor alone cannot keep the process alive. OnStart returns at
            // once, and the start wait runs on this thread instead.
            m_MonitorThread = new Thread(doMonitor) { IsBackground = true };
            m_MonitorThread.Start();
        }

        protected override void OnStop()
        {
            StopRequested = true;
            m_StopEvent.Set();
            // The check keeps a thread from joining itself, which would block forever, when the
            // stop comes from the monitor thread.
            if (m_MonitorThread != null && m_MonitorThread != Thread.CurrentThread)
            {
                m_MonitorThread.Join();
            }
        }

        private void doMonitor()
        {
            try
            {
                // True means stop was signalled during the start wait, for example within 10000 ms
                // when ServiceStartWaitSeconds is 10; the service then ends without workers or
                // events.
                if (m_StopEvent.WaitOne(ServiceStartWaitSeconds * 1000))
                {
                    return;
                }
                NTServiceEventArgs _Event = new NTServiceEventArgs();
                MonitorStartEvent(this, _Event);
                if (_Event.Cancel)
                {
                    AbortMyService();
                    return;
                }
                // Workers start only after MonitorStartEvent passes, so nothing is dequeued before
                // it.
                for (int _i = 0; _i < WorkerThreadCount; _i++)
                {
                    Thread _Worker = new Thread(doWork) { IsBackground = true };
                    m_WorkerThreads.Add(_Worker);
                    _Worker.Start();
                }
                // The do-while runs the first round at once, then one round per interval until
                // WaitOne sees the stop. At 60000 ms that is one round at start, then one about
                // every minute plus the rounds' own time.
                do
                {
                    CheckEnqueue();
                    _Event = new NTServiceEventArgs();
                    MonitorEvent(this, _Event);
                    NTServiceThreadCheckEventArgs _Check = new NTServiceThreadCheckEventArgs();
                    ThreadCheckEvent(this, _Check);
                    // Both events have run before either cancel is looked at.
                    if (_Event.Cancel || _Check.Cancel)
                    {
                        AbortMyService();
                        return;
                    }
                }
                while (!m_StopEvent.WaitOne(CheckEnqueueIntervalMilliseconds));
            }
            catch (Exception ex)
            {
                // An exception from CheckEnqueue or any event is logged under the service name and
                // stops the service.
                WriteExceptionMessage(ex);
                AbortMyService();
            }
            finally
            {
                // Runs on every exit path, so the monitor, and through it OnStop, returns only
                // after each worker has left its loop.
                m_WorkerThreads.ForEach(t => t.Join());
            }
        }

        private void doWork()
        {
            NTServiceQueueWorker _Worker = GetQueueWorker();
            while (!StopRequested)
            {
                NTServiceQueueInstance _Instance = null;
                lock (m_Queue)
                {
                    // Only the dequeue is locked; ExecQueue runs outside the lock so other workers
                    // and Enqueue are not held up.
                    if (m_Queue.Count > 0)
                    {
                        _Instance = m_Queue.Dequeue();
                    }
                }
                if (_Instance == null)
                {
                    // The idle wait ends early when stop is signalled, so a stopping worker does
                    // not sleep out the full interval.
                    m_StopEvent.WaitOne(WorkerThreadIntervalMilliseconds);
                    continue;
                }
                try
                {
                    _Worker.ExecQueue(_Instance);
                }
                catch (Exception ex)
                {
                    // An exception from one instance is logged, and the worker carries on with the
                    // next.
                    WriteExceptionMessage(ex);
                }
                finally
                {
                    lock (m_Queue)
                    {
                        // Cleared under the same lock as Enqueue and only after ExecQueue, even
                        // when it threw, so from here the instance can be queued again.
                        _Instance.Queued = false;
                    }
                }
            }
        }
    }
}
