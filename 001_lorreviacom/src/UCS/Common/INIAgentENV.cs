/*
 * Reads the monitoring agent's settings through one INI file object that is created on first use
 * and shared by every static property. Each property asks that shared object for its key at each
 * access and passes a fallback: an empty string, false, or port 443.
 */
using System.IO;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Common
{
    /// <summary>
    /// The monitoring agent's settings from UCSAgentENV.ini in the system settings folder; the
    /// agent counts as not installed while that file is missing.
    /// </summary>
    public class INIAgentENV
    {
        public const string c_FileName = "UCSAgentENV.ini";

        public class WebGateInfo
        {
            public string FQDN { get; internal set; }
            public int Port { get; internal set; }
        }

        private static INIFile s_INIFile;

        /// <summary>
        /// The folder path is taken once, when the object is first built; a later change to
        /// INISystem.INIFileFolderPath does not reach this cached object.
        /// </summary>
        private static INIFile INIFile
        {
            get
            {
                if (s_INIFile == null)
                {
                    s_INIFile = new INIFile(INISystem.INIFileFolderPath, c_FileName, false);
                }
                return s_INIFile;
            }
        }

        /// <summary>
        /// Looks only at whether the file exists; the other properties still return their fallbacks
        /// when it is missing.
        /// </summary>
        public static bool AgentNotInstall { get { return !File.Exists(INIFile.FilePath); } }
        public static bool UseIntelligence { get { return INIFile["UseIntelligence"].GetBoolSingleValue(false); } }
        public static WebGateInfo WebGate
        {
            // A new WebGateInfo is built at each call; its internal setters keep code outside this
            // assembly from changing it.
            get { return new WebGateInfo { FQDN = INIFile["WebGateFQDN"].GetStringSingleValue(string.Empty), Port = INIFile["WebGatePort"].GetIntSingleValue(443) }; }
        }
        public static string OwnerID { get { return INIFile["OwnerID"].GetStringSingleValue(string.Empty); } }
        public static string OwnerCD { get { return INIFile["OwnerCD"].GetStringSingleValue(string.Empty); } }
        public static string NodeID { get { return INIFile["NodeID"].GetStringSingleValue(string.Empty); } }
        public static string WebServicePassword { get { return INIFile["WebServicePassword"].GetStringSingleValue(string.Empty); } }
    }
}
