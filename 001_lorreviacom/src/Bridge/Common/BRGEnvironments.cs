using System;
using System.IO;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Where a system keeps its settings and temporary files. Every folder lies under one root:
    /// the folder named by the environment variable LORREVIA_HOME, or "lorrevia" in the user's
    /// local application data folder when it is not set.
    /// </summary>
    public class BRGEnvironments
    {
        public const string c_RootFolderVariable = "LORREVIA_HOME";

        private static INIEnvironments s_INIEnvironments;

        public static string RootFolderPath
        {
            get
            {
                string _Root = Environment.GetEnvironmentVariable(c_RootFolderVariable);
                if (string.IsNullOrEmpty(_Root))
                {
                    _Root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "lorrevia");
                }
                return _Root;
            }
        }

        public static string BridgeSystemCD { get { return "BRG"; } }

        public static string ComputerName { get { return Environment.MachineName; } }

        /// <summary>
        /// The bridge-wide settings, read once.
        /// </summary>
        public static INIEnvironments INIEnvironments
        {
            get
            {
                if (s_INIEnvironments == null)
                {
                    s_INIEnvironments = new INIEnvironments();
                }
                return s_INIEnvironments;
            }
        }

        public string SystemCD { get; private set; }

        public BRGEnvironments(string inSystemCD)
        {
            SystemCD = inSystemCD;
        }

        public string INIFileFolderPath { get { return Path.Combine(INISystem.INIFileFolderPath, SystemCD); } }

        public string TempFolderPath { get { return Path.Combine(RootFolderPath, "temp", SystemCD); } }
    }
}
