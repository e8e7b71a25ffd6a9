using System;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// A window whose messages are resolved by code in its resource. An exception thrown while it
    /// loads closes it and is raised again by ApplicationRun(true).
    /// </summary>
    public class FormBase : Form
    {
        private Exception m_LoadException;

        public string SystemCD { get; private set; }
        public ResourceBase ResourceBase { get; private set; }

        public FormBase() { }

        /// <summary>
        /// A window of the library, its messages from the library's own resource; a dialog stays
        /// out of the taskbar.
        /// </summary>
        public FormBase(bool inDialog) : this(BRGEnvironments.BridgeSystemCD, new ResourceBase("BridgeCommon"))
        {
            ShowInTaskbar = !inDialog;
        }

        public FormBase(string inSystemCD, ResourceBase inResourceBase)
        {
            SystemCD = inSystemCD;
            ResourceBase = inResourceBase;
        }

        /// <summary>
        /// Runs the application on this window; an exception from its loading is raised to the
        /// caller with inThrowException, else shown.
        /// </summary>
        public void ApplicationRun(bool inThrowException)
        {
            Application.Run(this);
            if (m_LoadException != null)
            {
                if (inThrowException)
                {
                    ExceptionDispatchInfo.Capture(m_LoadException).Throw();
                }
                ExceptionMessage(m_LoadException);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
            }
            catch (Exception ex)
            {
                m_LoadException = ex;
                Close();
            }
        }

        public static void ExceptionMessage(string inSystemCD, ResourceBase inResourceBase, Exception inException)
        {
            MessageBox.Show(UserException.GetExceptionMessage(inException), inSystemCD, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ExceptionMessage(Exception inException)
        {
            ShowMessage(UserException.GetExceptionMessage(inException), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ErrorMessage(int inMessageCD, params string[] inMessageValues)
        {
            ResultMessage(MessageBoxButtons.OK, MessageBoxIcon.Error, inMessageCD, inMessageValues);
        }

        public DialogResult ResultMessage(MessageBoxButtons inButtons, MessageBoxIcon inIcon, int inMessageCD, params string[] inMessageValues)
        {
            return ShowMessage(ResourceBase.GetMessage(inMessageCD, inMessageValues), inButtons, inIcon);
        }

        /// <summary>
        /// Every message of the window is shown here, with the window's title.
        /// </summary>
        protected virtual DialogResult ShowMessage(string inMessage, MessageBoxButtons inButtons, MessageBoxIcon inIcon)
        {
            return MessageBox.Show(this, inMessage, Text, inButtons, inIcon);
        }

        public void SetCursorWait()
        {
            Cursor = Cursors.WaitCursor;
        }

        public void SetCursorNormal()
        {
            Cursor = Cursors.Default;
        }
    }
}
