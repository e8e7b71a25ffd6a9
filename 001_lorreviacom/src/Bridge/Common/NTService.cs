using System;
using System.IO;
using System.ServiceProcess;
using ServiceManagerStandIn;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// A Windows service of this machine, found by name, started and stopped through the service
    /// manager. On Linux, where Mono has no service manager, each call goes to the stand-in in
    /// stubs/ServiceManager, whose registrations lie in "services" under the settings root.
    /// </summary>
    public class NTService
    {
        public enum NTServiceStatus
        {
            Running = 100,
            Stopped = 200,
            /// <summary>Starting or stopping.</summary>
            Pending = 300,
            /// <summary>Paused, pausing or continuing.</summary>
            Paused = 400
        }

        private readonly ServiceController m_ServiceController;
        private readonly StandInService m_StandInService;

        /// <summary>
        /// How long Start, Stop and Wait wait for the service.
        /// </summary>
        public int WaitSeconds { get; set; }

        private NTService(ServiceController inServiceController, StandInService inStandInService)
        {
            m_ServiceController = inServiceController;
            m_StandInService = inStandInService;
            WaitSeconds = 30;
        }

        /// <summary>
        /// The service of that name, or null when it is not installed.
        /// </summary>
        public static NTService GetNTService(string inServiceName)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                StandInService _StandIn = StandInService.Find(Path.Combine(BRGEnvironments.RootFolderPath, "services"), inServiceName);
                return _StandIn == null ? null : new NTService(null, _StandIn);
            }
            ServiceController _Found = Array.Find(ServiceController.GetServices(), s => string.Equals(s.ServiceName, inServiceName, StringComparison.OrdinalIgnoreCase));
            return _Found == null ? null : new NTService(_Found, null);
        }

        public NTServiceStatus Status
        {
            get
            {
                if (m_StandInService != null)
                {
                    return m_StandInService.IsRunning ? NTServiceStatus.Running : NTServiceStatus.Stopped;
                }
                m_ServiceController.Refresh();
                switch (m_ServiceController.Status)
                {
                    case ServiceControllerStatus.Running: return NTServiceStatus.Running;
                    case ServiceControllerStatus.Stopped: return NTServiceStatus.Stopped;
                    case ServiceControllerStatus.StartPending:
                    case ServiceControllerStatus.StopPending: return NTServiceStatus.Pending;
                    default: return NTServiceStatus.Paused;
                }
            }
        }

        public NTServiceStatus Start(string[] inArguments)
        {
            if (m_StandInService != null)
            {
                m_StandInService.Start(inArguments, WaitSeconds);
                return Status;
            }
            m_ServiceController.Start(inArguments);
            return doWaitWhile(s => s != NTServiceStatus.Running);
        }

        /// <summary>
        /// Stops the service and waits until it has stopped.
        /// </summary>
        public NTServiceStatus Stop()
        {
            if (m_StandInService != null)
            {
                m_StandInService.Stop(WaitSeconds);
                return Status;
            }
            m_ServiceController.Stop();
            return doWaitWhile(s => s != NTServiceStatus.Stopped);
        }

        /// <summary>
        /// Waits while the service is starting or stopping.
        /// </summary>
        public void Wait()
        {
            doWaitWhile(s => s == NTServiceStatus.Pending);
        }

        /// <summary>
        /// Waits at most WaitSeconds while the condition holds for the status; returns the status.
        /// </summary>
        private NTServiceStatus doWaitWhile(Func<NTServiceStatus, bool> inCondition)
        {
            DateTime _Until = DateTime.UtcNow.AddSeconds(Math.Min(WaitSeconds, 86400));
            NTServiceStatus _Status = Status;
            while (inCondition(_Status) && DateTime.UtcNow < _Until)
            {
                System.Threading.Thread.Sleep(200);
                _Status = Status;
            }
            return _Status;
        }
    }
}
