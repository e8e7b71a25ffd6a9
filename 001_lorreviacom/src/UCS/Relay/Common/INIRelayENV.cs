using System;
using System.IO;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using lorrevia.com.UCS.Rest;

namespace lorrevia.com.UCS.Relay.Common
{
    /// <summary>
    /// The relay's connection to the UCS API: server, port, timeout and access key. The secret is
    /// stored encoded with a CryptoP2 built from the access ID.
    /// </summary>
    public class INIRelayENV
    {
        /// <summary>
        /// The connection file in the system settings folder.
        /// </summary>
        public const string DefaultFileName = "UCSRelayENV.ini";

        private const string c_FQDN = "FQDN";
        private const string c_Port = "Port";
        private const string c_HttpTimeoutMilliseconds = "HttpTimeoutMilliseconds";
        private const string c_AccessID = "AccessID";
        private const string c_SecretAccessKey = "SecretAccessKey";

        public INIFile INIFile { get; private set; }

        public string FQDN { get; set; }
        public Int32 Port { get; set; }
        public Int32 HttpTimeoutMilliseconds { get; set; }
        public string AccessID { get; set; }

        /// <summary>
        /// The decoded secret; only Save encodes it.
        /// </summary>
        public string SecretAccessKey { get; set; }

        public static INIRelayENV GetInstance()
        {
            return new INIRelayENV(DefaultFileName);
        }

        public INIRelayENV(FileInfo inFileInfo)
        {
            doLoad(new INIFile(inFileInfo.DirectoryName, inFileInfo.Name, false));
        }

        /// <summary>
        /// A file name alone is taken from the system settings folder.
        /// </summary>
        public INIRelayENV(string inFileName)
        {
            doLoad(new INIFile(INISystem.INIFileFolderPath, inFileName, false));
        }

        private void doLoad(INIFile inINIFile)
        {
            INIFile = inINIFile;
            FQDN = INIFile[c_FQDN].GetStringSingleValue(string.Empty);
            Port = INIFile[c_Port].GetIntSingleValue(defaultValue: 443);
            HttpTimeoutMilliseconds = INIFile[c_HttpTimeoutMilliseconds].GetIntSingleValue(defaultValue: 60000);
            AccessID = INIFile[c_AccessID].GetStringSingleValue(string.Empty);
            SecretAccessKey = INIFile[c_SecretAccessKey].GetStringSingleValue(string.Empty);
            if (SecretAccessKey.Length > 0)
            {
                SecretAccessKey = new CryptoP2(AccessID).Decode(SecretAccessKey);
            }
        }

        public void Save()
        {
            INIFile[c_FQDN].SetStringSingleValue(FQDN);
            INIFile[c_Port].SetIntSingleValue(Port);
            INIFile[c_HttpTimeoutMilliseconds].SetIntSingleValue(HttpTimeoutMilliseconds);
            INIFile[c_AccessID].SetStringSingleValue(AccessID);
            INIFile[c_SecretAccessKey].SetStringSingleValue(SecretAccessKey.Length == 0 ? string.Empty : new CryptoP2(AccessID).Encode(SecretAccessKey));
            INIFile.Save(UCSEnvironments.SystemCD);
        }

        /// <summary>
        /// A client for these settings; a 400 reply comes back as a result, not thrown.
        /// </summary>
        public UCSRestClient GetUCSRestClient()
        {
            return new UCSRestClient(FQDN, Port, HttpTimeoutMilliseconds, AccessID, SecretAccessKey);
        }
    }
}
