namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// A Windows account (user, password, domain) kept in an encoded string: the subclass writes
    /// its items as a BSTRX, which Encode encrypts.
    /// </summary>
    public abstract class AccountInfo : DisposeBase
    {
        private const string c_Key = "lorrevia.com.Bridge.Common.AccountInfo";

        protected string m_UserName;
        protected string m_Password;
        protected string m_Domain;

        public string UserName { get { return m_UserName; } set { m_UserName = value; } }
        public string Password { get { return m_Password; } set { m_Password = value; } }
        public string Domain { get { return m_Domain; } set { m_Domain = value; } }

        public abstract string EncodeString { get; protected set; }

        private LogonUser m_LogonUser;

        /// <summary>The logon made by Logon.</summary>
        public LogonUser LogonUser { get { return m_LogonUser; } }

        /// <summary>
        /// Logs the account on without its profile and environment.
        /// </summary>
        public bool Logon()
        {
            doRelease();
            m_LogonUser = new LogonUser(UserName, Password, Domain, false, false);
            return m_LogonUser.Logon();
        }

        /// <summary>Why Logon failed; Logon must run first.</summary>
        public string LogonErrorMessage { get { return m_LogonUser.Win32Exception.Message; } }

        protected AccountInfo()
        {
            AddRelease(doRelease);
            m_UserName = string.Empty;
            m_Password = string.Empty;
            m_Domain = string.Empty;
        }

        private void doRelease()
        {
            if (m_LogonUser != null)
            {
                m_LogonUser.Dispose();
                m_LogonUser = null;
            }
        }

        protected static string Encode(string inString)
        {
            return new CryptoP2(c_Key).Encode(inString);
        }

        protected static string Decode(string inString)
        {
            return new CryptoP2(c_Key).Decode(inString);
        }
    }
}
