/*
 * Starts the relay control program: it sets up visual styles, then runs FormMain through
 * ApplicationRun with the system code and the message texts of the resource named by c_MyName. Any
 * exception that escapes startup or the run is shown through FormBase's static ExceptionMessage,
 * using a new resource of the same name.
 */
using System;
using System.Windows.Forms;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using lorrevia.com.UCS.Relay.Resource;

namespace UCSRelayControl
{
    static class Program
    {
        #region Constants
        public const string c_MyName = "UCSRelayControl";
        #endregion

        #region Methods
        /// <summary>
        /// Application execution starting point.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                new FormMain(UCSEnvironments.SystemCD, new UCSRelayResource(c_MyName)).ApplicationRun(true);
            }
            catch (Exception ex)
            {
                FormBase.ExceptionMessage(UCSEnvironments.SystemCD, new UCSRelayResource(c_MyName), ex);
            }
        }
        #endregion
    }
}
