/*
 * Starts the relay settings window and hands it a callback that chooses which relay INI file to
 * load. The callback reads the -s switch: if true, the user picks a file in a dialog; otherwise
 * the -ini argument is used. If the user cancels, the form is closed without a setting loaded.
 */
using System;
using System.Windows.Forms;
using System.IO;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using lorrevia.com.UCS.Relay.Common;
using lorrevia.com.UCS.Relay.Resource;

namespace UCSRelaySetting
{
    static class Program
    {
        #region Constants
        /// <summary>
        /// Name passed to every UCSRelayResource built here, so the form and the error box use the
        /// same resources.
        /// </summary>
        public const string c_MyName = "UCSRelaySetting";
        #endregion

        #region Methods
        /// <summary>
        /// Application execution starting point.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Any exception thrown while building or loading the form, including from SelectINIRelayENV, is
            // shown in a message box here.
            try
            {
                Application.EnableVisualStyles();
                // Must run before any window is created, so it precedes constructing the form.
                Application.SetCompatibleTextRenderingDefault(false);
                new FormRelaySetting(UCSEnvironments.SystemCD, new UCSRelayResource(c_MyName), SelectINIRelayENV).ApplicationRun(true);
            }
            catch (Exception ex)
            {
                FormBase.ExceptionMessage(UCSEnvironments.SystemCD, new UCSRelayResource(c_MyName), ex);
            }
        }

        private static void SelectINIRelayENV(FormRelaySetting inFormRelaySetting)
        {
            //------------------------------
            // Arguments
            //------------------------------
            EXEArguments args = new EXEArguments(new string[] { "-s", "-ini" }, new string[] { bool.FalseString, INIRelayENV.DefaultFileName });
            bool useDialog;
            // bool.TryParse accepts only "True" or "False" (any case), so "-s 1" or "-s yes"
            // raises a UserException.
            if (!bool.TryParse(args["-s"], out useDialog))
            {
                throw new UserException("Argument Error -s:" + args["-s"]);
            }
            if (useDialog)
            {
                while (true)
                {
                    // The dialog is fully reset before showing, so values left over from earlier
                    // use do not carry over.
                    inFormRelaySetting.openFileDialog1.InitialDirectory = INISystem.INIFileFolderPath;
                    inFormRelaySetting.openFileDialog1.FileName = string.Empty;
                    inFormRelaySetting.openFileDialog1.Filter = "ini files (*.ini)|*.ini|All files (*.*)|*.*";
                    inFormRelaySetting.openFileDialog1.FilterIndex = 1;
                    inFormRelaySetting.openFileDialog1.RestoreDirectory = true;
                    inFormRelaySetting.openFileDialog1.CheckFileExists = true;
                    inFormRelaySetting.openFileDialog1.CheckPathExists = true;
                    inFormRelaySetting.openFileDialog1.Title = "Select ini file";
                    // On cancel, INIRelayENV stays unset and the form is closed.
                    if (inFormRelaySetting.openFileDialog1.ShowDialog() == DialogResult.Cancel)
                    {
                        inFormRelaySetting.Close();
                        return;
                    }
                    FileInfo info = new FileInfo(inFormRelaySetting.openFileDialog1.FileName);
                    // The file is checked again because it may be deleted after the dialog closes
                    // but before it is read.
                    if (!info.Exists)
                    {
                        inFormRelaySetting.Close();
                        return;
                    }
                    inFormRelaySetting.INIRelayENV = new INIRelayENV(info);
                    break;
                }
            }
            else
            {
                // The -ini value is passed as a string, unlike the FileInfo used in the dialog
                // path.
                inFormRelaySetting.INIRelayENV = new INIRelayENV(args["-ini"]);
            }
        }
        #endregion
    }
}
