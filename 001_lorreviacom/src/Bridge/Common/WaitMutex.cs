using System;
using System.IO;
using System.Threading;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Waits for a lock of the given name and holds it until disposed. Threads of one process meet
    /// on a named Mutex; processes of this machine meet on a lock of a file named after it in the
    /// system temp folder.
    /// </summary>
    public class WaitMutex : IDisposable
    {
        public enum MutexRangeCode
        {
            Process = 100
        }

        private Mutex m_Mutex;
        private FileStream m_LockFile;

        public WaitMutex(string inName) : this(inName, MutexRangeCode.Process) { }

        public WaitMutex(string inName, MutexRangeCode inMutexRange)
        {
            string _Name = inName.Replace('\\', '_').Replace('/', '_');
            m_Mutex = new Mutex(false, _Name);
            try
            {
                m_Mutex.WaitOne();
            }
            catch (AbandonedMutexException)
            {
            }
            m_LockFile = new FileStream(Path.Combine(Path.GetTempPath(), "lorrevia.mutex." + _Name), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            while (true)
            {
                try
                {
                    m_LockFile.Lock(0, 1);
                    return;
                }
                catch (IOException)
                {
                    Thread.Sleep(50);
                }
            }
        }

        public void Dispose()
        {
            if (m_LockFile != null)
            {
                m_LockFile.Unlock(0, 1);
                m_LockFile.Dispose();
                m_LockFile = null;
                m_Mutex.ReleaseMutex();
                m_Mutex.Dispose();
            }
        }
    }
}
