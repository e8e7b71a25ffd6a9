// Stand-in for the Windows service manager (not the real one): Mono's ServiceController does not
// work on Linux, so services run under Debian's mono-service instead. A service counts as installed
// when its registration file "SERVICE NAME.service" in the registration folder names its exe
// ("Exe=/path/Service.exe"); it runs while the process named in its mono-service lock file
// ("SERVICE_NAME.lock" beside it) is alive.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ServiceManagerStandIn
{
    public class StandInService
    {
        public string ServiceName { get; private set; }
        public string ExePath { get; private set; }
        public string LockPath { get; private set; }

        /// <summary>
        /// The registered service, or null when no registration file names an existing exe.
        /// </summary>
        public static StandInService Find(string inRegistrationFolder, string inServiceName)
        {
            string _Registration = Path.Combine(inRegistrationFolder, inServiceName + ".service");
            if (!File.Exists(_Registration))
            {
                return null;
            }
            foreach (string _Line in File.ReadAllLines(_Registration))
            {
                if (_Line.StartsWith("Exe=") && File.Exists(_Line.Substring(4).Trim()))
                {
                    return new StandInService
                    {
                        ServiceName = inServiceName,
                        ExePath = Path.GetFullPath(_Line.Substring(4).Trim()),
                        LockPath = Path.Combine(Path.GetFullPath(inRegistrationFolder), inServiceName.Replace(' ', '_') + ".lock")
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// Whether the process in the lock file is alive.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                int _ProcessID;
                return File.Exists(LockPath) && int.TryParse(File.ReadAllText(LockPath).Trim(), out _ProcessID) && Directory.Exists("/proc/" + _ProcessID);
            }
        }

        /// <summary>
        /// Runs mono-service with the exe and the arguments, and waits until the service runs or
        /// its process has ended; returns whether it runs.
        /// </summary>
        public bool Start(string[] inArguments, int inWaitSeconds)
        {
            Process _Process = Process.Start(new ProcessStartInfo("mono-service", "--no-daemon -l:" + LockPath + " " + ExePath + " " + string.Join(" ", inArguments)) { UseShellExecute = false });
            return doWait(() => IsRunning || _Process.HasExited, inWaitSeconds) && IsRunning;
        }

        /// <summary>
        /// Asks the service's process to end (SIGTERM, which mono-service turns into a stop) and
        /// waits until it is gone; returns whether it is.
        /// </summary>
        public bool Stop(int inWaitSeconds)
        {
            if (IsRunning)
            {
                Process.Start("kill", "-TERM " + File.ReadAllText(LockPath).Trim()).WaitForExit();
            }
            return doWait(() => !IsRunning, inWaitSeconds);
        }

        private static bool doWait(Func<bool> inDone, int inWaitSeconds)
        {
            DateTime _Until = DateTime.UtcNow.AddSeconds(Math.Min(inWaitSeconds, 86400));
            while (!inDone())
            {
                if (DateTime.UtcNow > _Until)
                {
                    return false;
                }
                Thread.Sleep(200);
            }
            return true;
        }
    }
}
