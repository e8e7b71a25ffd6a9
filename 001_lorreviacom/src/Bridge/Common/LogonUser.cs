/*
 * Wraps the Windows LogonUserW call. The constructor keeps the credentials and registers doRelease
 * through AddRelease, which closes the token. Logon then does an interactive logon and stores
 * either the token or the failure as a Win32Exception; Token stays zero until it succeeds.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Logs an account on through the Windows call LogonUser and holds its token until disposed.
    /// Where the call does not exist (not Windows) Logon fails with that error.
    /// </summary>
    public class LogonUser : DisposeBase
    {
        private const int LOGON32_LOGON_INTERACTIVE = 2;
        private const int LOGON32_PROVIDER_DEFAULT = 0;
        /// <summary>
        /// Error 120 reports a native call that cannot be reached, so callers see one
        /// Win32Exception shape whether the logon was refused or unavailable.
        /// </summary>
        private const int ERROR_CALL_NOT_IMPLEMENTED = 120;

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error read the failure code after a false return,
        /// and CharSet.Unicode with the W entry point passes the strings as UTF-16.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "LogonUserW")]
        private static extern bool LogonUserW(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, out IntPtr phToken);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        private readonly string m_UserName;
        private readonly string m_Password;
        private readonly string m_Domain;

        public bool LoadProfile { get; private set; }
        public bool LoadEnvironment { get; private set; }
        /// <summary>The logged-on account's token; zero until Logon succeeds.</summary>
        public IntPtr Token { get; private set; }
        /// <summary>Why the last Logon failed.</summary>
        public Win32Exception Win32Exception { get; private set; }

        public LogonUser(string inUserName, string inPassword, string inDomain, bool inLoadProfile, bool inLoadEnvironment)
        {
            // doRelease is registered before any token exists; it does nothing while Token is
            // zero.
            AddRelease(doRelease);
            m_UserName = inUserName;
            m_Password = inPassword;
            m_Domain = inDomain;
            LoadProfile = inLoadProfile;
            LoadEnvironment = inLoadEnvironment;
        }

        public bool Logon()
        {
            try
            {
                IntPtr _Token;
                // The native signature takes the domain before the password, the reverse of this
                // class's constructor order.
                if (LogonUserW(m_UserName, m_Domain, m_Password, LOGON32_LOGON_INTERACTIVE, LOGON32_PROVIDER_DEFAULT, out _Token))
                {
                    Token = _Token;
                    return true;
                }
                // Read straight after the failed call, before another call can overwrite the
                // thread's last error.
                Win32Exception = new Win32Exception(Marshal.GetLastWin32Error());
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // A missing advapi32 or entry point is turned into a failure result, so Logon
                // returns false instead of throwing.
                Win32Exception = new Win32Exception(ERROR_CALL_NOT_IMPLEMENTED, "Logon is not available here: " + ex.Message);
            }
            return false;
        }

        private void doRelease()
        {
            // Zeroing Token after CloseHandle makes a second release do nothing instead of closing
            // the handle twice.
            if (Token != IntPtr.Zero)
            {
                CloseHandle(Token);
                Token = IntPtr.Zero;
            }
        }
    }
}
