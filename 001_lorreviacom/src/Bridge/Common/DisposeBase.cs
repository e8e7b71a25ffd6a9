using System;
using System.Collections.Generic;

namespace lorrevia.com.Bridge.Common
{
    public delegate void ReleaseMethod();

    /// <summary>
    /// Runs the registered release methods once, the last registered first, so a derived class
    /// releases before its base.
    /// </summary>
    public abstract class DisposeBase : IDisposable
    {
        private readonly List<ReleaseMethod> m_ReleaseMethods = new List<ReleaseMethod>();

        protected void AddRelease(ReleaseMethod inReleaseMethod)
        {
            m_ReleaseMethods.Add(inReleaseMethod);
        }

        public void Dispose()
        {
            while (m_ReleaseMethods.Count > 0)
            {
                ReleaseMethod _Release = m_ReleaseMethods[m_ReleaseMethods.Count - 1];
                m_ReleaseMethods.RemoveAt(m_ReleaseMethods.Count - 1);
                _Release();
            }
        }
    }
}
