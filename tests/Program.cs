using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using lorrevia.com.Bridge.Common;
using UCSRelaySetting;

namespace UCSRelay.Tests
{
    /// <summary>
    /// Lets a test start this assembly as a program, so EXEArguments reads a real command line.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            if (Array.Exists(EXEArguments.GetCommandLineArgs(), a => a == "-ini" || a == "-s"))
            {
                return RunRelaySetting();
            }
            try
            {
                EXEArguments args = new EXEArguments(new string[] { "-in", "-out", "-folder", "-mode" }, new string[] { "", "", "", "default mode" });
                Console.WriteLine("mode=" + args["-mode"]);
                Console.WriteLine("in=" + args.CheckInputFilePath("-in", "", "txt").Name);
                Console.WriteLine("out=" + args.CheckOutputFilePath("-out", "", "log", EXEArguments.OutputExistsModeCode.Reject).Name);
                Console.WriteLine("folder=" + args.CheckFolderPath("-folder", "", EXEArguments.FolderNotFoundModeCode.Create).Exists);
                return 0;
            }
            catch (UserException ex)
            {
                Console.WriteLine("error=" + ex.Message);
                return 1;
            }
        }

        /// <summary>
        /// Runs the relay setting program on this command line; writes the file its window opened
        /// and the text of each message box (Mono's), and closes every window once shown.
        /// </summary>
        private static int RunRelaySetting()
        {
            Application.Idle += (sender, e) =>
            {
                foreach (Form _Form in new ArrayList(Application.OpenForms))
                {
                    FormRelaySetting _Setting = _Form as FormRelaySetting;
                    if (_Setting != null && _Setting.INIRelayENV != null)
                    {
                        Console.WriteLine("file=" + _Setting.INIRelayENV.INIFile.FilePath + " FQDN=" + _Setting.INIRelayENV.FQDN);
                    }
                    FieldInfo _MessageText = _Form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (_MessageText != null)
                    {
                        Console.WriteLine("message=" + _MessageText.GetValue(_Form));
                    }
                    _Form.Close();
                }
            };
            return AppDomain.CurrentDomain.ExecuteAssembly(typeof(FormRelaySetting).Assembly.Location);
        }
    }
}
