/*
 * Extends AccountInfo with process-launch options: an ID, a task code, and flags for loading the
 * user profile and environment. Logon builds a fresh LogonUser from the stored user name,
 * password, domain and both flags. LogonUser and LogonErrorMessage read that object, so Logon must
 * run first. EncodeString carries every field through a seven-item BSTRX, and the release callback
 * registered in each constructor disposes the LogonUser.
 */
using lorrevia.com.Bridge.Common;
using System;

namespace lorrevia.com.LB4.Common
{
    public class AccountInfo4Process : AccountInfo
    {
        private LogonUser m_LogonUser;

        private string m_ID;
        private bool m_LoadProfile;
        private bool m_LoadEnvironment;
        private string m_TaskCD;

        /// <summary>
        /// Hides the base member, so callers get the object built by this class's Logon, which
        /// stays null until Logon is called.
        /// </summary>
        public new LogonUser LogonUser { get => m_LogonUser; }
        public new bool Logon()
        {
            m_LogonUser = new LogonUser(UserName, Password, Domain, LoadProfile, LoadEnvironment);
            return m_LogonUser.Logon();
        }
        /// <summary>
        /// Reads the error of the last Logon call, so it needs m_LogonUser to be set.
        /// </summary>
        public new string LogonErrorMessage { get => m_LogonUser.Win32Exception.Message; }

        public bool LoadProfile
        {
            get => m_LoadProfile;
            set
            {
                if (m_LoadProfile == value) return;
                m_LoadProfile = value;
            }
        }
        public bool LoadEnvironment
        {
            get => m_LoadEnvironment;
            set
            {
                if (m_LoadEnvironment == value) return;
                m_LoadEnvironment = value;
            }
        }
        public string TaskCD
        {
            get => m_TaskCD;
            set
            {
                // The value is stored trimmed and uppercased, so " ab1 " becomes "AB1".
                string wVal = value.Trim().ToUpper();
                if (m_TaskCD == wVal) return;
                m_TaskCD = wVal;
            }
        }

        public AccountInfo4Process() : base()
        {
            // doRelease is registered first; if the body throws, it is also called directly before
            // the exception is rethrown.
            AddRelease(doRelease);

            try
            {
                // A new account gets a fresh ID, an empty task code, and both loading flags on.
                m_ID = GUID.GetGUID();
                m_TaskCD = string.Empty;
                m_LoadProfile = true;
                m_LoadEnvironment = true;
            }
            catch {
                doRelease();
                throw;
            }
        }
        public AccountInfo4Process(string inEncodeString) : base()
        {
            AddRelease(doRelease);

            try
            {
                // Every field, the ID included, comes from decoding this string rather than from
                // defaults.
                EncodeString = inEncodeString;
            }
            catch {
                doRelease();
                throw;
            }
        }

        private void doRelease()
        {
            if (m_LogonUser != null)
            {
                m_LogonUser.Dispose();
                m_LogonUser = null;
            }
        }
        public override string EncodeString
        {
            get
            {
                // The item order here must match the indexes the setter reads back.
                BSTRX wBSTRX = new BSTRX(7);
                wBSTRX[0] = m_ID;
                wBSTRX[1] = TaskCD;
                wBSTRX[2] = LoadProfile.ToString();
                wBSTRX[3] = UserName;
                wBSTRX[4] = Password;
                wBSTRX[5] = Domain;
                wBSTRX[6] = LoadEnvironment.ToString();

                return Encode(wBSTRX.Base64Extension);
            }
            protected set
            {
                BSTRX wBSTRX = new BSTRX(Decode(value), BSTRX.StringStyle.Base64Extension);

                m_ID = wBSTRX[0];
                m_TaskCD = wBSTRX[1];
                m_LoadProfile = bool.Parse(wBSTRX[2]);
                m_UserName = wBSTRX[3];
                m_Password = wBSTRX[4];
                m_Domain = wBSTRX[5];

                // A six-item string sets LoadEnvironment to false instead of reading index 6.
                if(wBSTRX.Items.Length < 7)
                {
                    m_LoadEnvironment = false;
                }
                else
                {
                    m_LoadEnvironment = bool.Parse(wBSTRX[6]);
                }
            }
        }
    }
}
