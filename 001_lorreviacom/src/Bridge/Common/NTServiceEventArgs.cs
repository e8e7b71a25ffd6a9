using System;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// A service event; setting Cancel stops the service.
    /// </summary>
    public class NTServiceEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }
}
