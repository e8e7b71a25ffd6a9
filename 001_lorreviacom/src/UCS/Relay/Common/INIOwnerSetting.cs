using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Relay.Common
{
    /// <summary>
    /// How one owner's messages are relayed: OWNERCD.ini in the owner folder (INIRelaySRV). The
    /// sample owner file UCSRelayOwnerSample.ini in the system settings folder holds the values a
    /// new owner starts with.
    /// </summary>
    public class INIOwnerSetting
    {
        public const string c_SampleFileName = "UCSRelayOwnerSample.ini";

        /// <summary>
        /// Which messages are fetched; the value is the API's Select number.
        /// </summary>
        public enum SelectTypeCode
        {
            UnconfirmedError = 10,
            NotNormalMessage = 20,
            AllErrorMessages = 30,
            AllMessages = 90
        }

        /// <summary>
        /// How messages reach the command: one run per message, one run for the first message of a
        /// pass, or one run with a relay file of all of them. The second names are the service's
        /// names of the same modes.
        /// </summary>
        public enum RelayTypeCode
        {
            AllMessage = 0,
            FirstMessage = 1,
            Batch = 2,
            SingleMessage = AllMessage,
            BatchMessages_Compress = FirstMessage
        }

        public enum RelayFileEncoding
        {
            UTF8 = 0,
            Default = 1
        }

        private const string c_Enable = "Enable";
        private const string c_SelectType = "SelectType";
        private const string c_Custom = "Custom";
        private const string c_RelayType = "RelayType";
        private const string c_RelayFileEncode = "RelayFileEncode";
        private const string c_CommandPath = "CommandPath";
        private const string c_CommandArguments = "CommandArguments";
        private const string c_WorkingDirectoryPath = "WorkingDirectoryPath";
        private const string c_AcceptReturnCodes = "AcceptReturnCodes";
        private const string c_NotRelayReturnCodes = "NotRelayReturnCodes";
        private const string c_CheckStandardErrorOutput = "CheckStandardErrorOutput";
        private const string c_UseCommandExclusive = "UseCommandExclusive";
        private const string c_CommandExclusiveString = "CommandExclusiveString";
        private const string c_RedirectEncoding_StandardOutput = "RedirectEncoding_StandardOutput";
        private const string c_RedirectEncoding_StandardError = "RedirectEncoding_StandardError";

        private readonly string m_OwnerFolderPath;
        private INIOwnerInstance m_INIOwnerInstance;

        public INIFile INIFile { get; private set; }
        public string OwnerCD { get; private set; }
        public bool Enable { get; set; }
        public SelectTypeCode SelectType { get; set; }
        /// <summary>Whether custom-watch messages are relayed too.</summary>
        public bool Custom { get; set; }
        public RelayTypeCode RelayType { get; set; }
        public RelayFileEncoding RelayFileEncode { get; set; }
        public string CommandPath { get; set; }
        /// <summary>The command's arguments with %..% placeholders.</summary>
        public string CommandArguments { get; set; }
        public string WorkingDirectoryPath { get; set; }
        /// <summary>Comma-separated return codes that mean success.</summary>
        public string AcceptReturnCodeString { get; set; }
        /// <summary>Comma-separated return codes that mean success with the messages not relayed.</summary>
        public string NotRelayReturnCodeString { get; set; }
        /// <summary>Whether output to standard error makes a run fail.</summary>
        public bool CheckStandardErrorOutput { get; set; }
        /// <summary>Whether runs of commands with the same exclusive string wait for each other.</summary>
        public bool UseCommandExclusive { get; set; }
        public string CommandExclusiveString { get; set; }
        public Encoding RedirectEncoding_StandardOutput { get; set; }
        public Encoding RedirectEncoding_StandardError { get; set; }

        /// <summary>
        /// The sample owner file.
        /// </summary>
        public INIOwnerSetting()
        {
            m_OwnerFolderPath = INIRelaySRV.GetInstance().OwnerFolderPath;
            doLoad(string.Empty, new INIFile(INISystem.INIFileFolderPath, c_SampleFileName, false));
        }

        public INIOwnerSetting(string inOwnerCD) : this(INIRelaySRV.GetInstance().OwnerFolderPath, inOwnerCD) { }

        private INIOwnerSetting(string inOwnerFolderPath, string inOwnerCD)
        {
            m_OwnerFolderPath = inOwnerFolderPath;
            doLoad(inOwnerCD, new INIFile(m_OwnerFolderPath, inOwnerCD + ".ini", false));
        }

        /// <summary>
        /// Every owner file in the owner folder, by owner code.
        /// </summary>
        public static INIOwnerSetting[] GetINIOwnerSettings()
        {
            List<INIOwnerSetting> _Settings = new List<INIOwnerSetting>();
            string _OwnerFolderPath = INIRelaySRV.GetInstance().OwnerFolderPath;
            DirectoryInfo _Folder = new DirectoryInfo(_OwnerFolderPath);
            if (_Folder.Exists)
            {
                FileInfo[] _Files = _Folder.GetFiles("*.ini");
                Array.Sort(_Files, (x, y) => string.CompareOrdinal(x.Name, y.Name));
                foreach (FileInfo _File in _Files)
                {
                    _Settings.Add(new INIOwnerSetting(_OwnerFolderPath, Path.GetFileNameWithoutExtension(_File.Name)));
                }
            }
            return _Settings.ToArray();
        }

        private void doLoad(string inOwnerCD, INIFile inINIFile)
        {
            OwnerCD = inOwnerCD;
            INIFile = inINIFile;
            Enable = INIFile[c_Enable].GetBoolSingleValue(true);
            SelectType = (SelectTypeCode)INIFile[c_SelectType].GetIntSingleValue(defaultValue: (int)SelectTypeCode.UnconfirmedError);
            Custom = INIFile[c_Custom].GetBoolSingleValue(false);
            RelayType = (RelayTypeCode)INIFile[c_RelayType].GetIntSingleValue(defaultValue: (int)RelayTypeCode.AllMessage);
            RelayFileEncode = (RelayFileEncoding)INIFile[c_RelayFileEncode].GetIntSingleValue(defaultValue: (int)RelayFileEncoding.UTF8);
            CommandPath = INIFile[c_CommandPath].GetStringSingleValue(string.Empty);
            CommandArguments = INIFile[c_CommandArguments].GetStringSingleValue(string.Empty);
            WorkingDirectoryPath = INIFile[c_WorkingDirectoryPath].GetStringSingleValue(string.Empty);
            AcceptReturnCodeString = INIFile[c_AcceptReturnCodes].GetStringSingleValue("0");
            NotRelayReturnCodeString = INIFile[c_NotRelayReturnCodes].GetStringSingleValue(string.Empty);
            CheckStandardErrorOutput = INIFile[c_CheckStandardErrorOutput].GetBoolSingleValue(false);
            UseCommandExclusive = INIFile[c_UseCommandExclusive].GetBoolSingleValue(false);
            CommandExclusiveString = INIFile[c_CommandExclusiveString].GetStringSingleValue(string.Empty);
            RedirectEncoding_StandardOutput = Encoding.GetEncoding(INIFile[c_RedirectEncoding_StandardOutput].GetStringSingleValue(Encoding.Default.WebName));
            RedirectEncoding_StandardError = Encoding.GetEncoding(INIFile[c_RedirectEncoding_StandardError].GetStringSingleValue(Encoding.Default.WebName));
        }

        public void Save()
        {
            INIFile[c_Enable].SetBoolSingleValue(Enable);
            INIFile[c_SelectType].SetIntSingleValue((int)SelectType);
            INIFile[c_Custom].SetBoolSingleValue(Custom);
            INIFile[c_RelayType].SetIntSingleValue((int)RelayType);
            INIFile[c_RelayFileEncode].SetIntSingleValue((int)RelayFileEncode);
            INIFile[c_CommandPath].SetStringSingleValue(CommandPath);
            INIFile[c_CommandArguments].SetStringSingleValue(CommandArguments);
            INIFile[c_WorkingDirectoryPath].SetStringSingleValue(WorkingDirectoryPath);
            INIFile[c_AcceptReturnCodes].SetStringSingleValue(AcceptReturnCodeString);
            INIFile[c_NotRelayReturnCodes].SetStringSingleValue(NotRelayReturnCodeString);
            INIFile[c_CheckStandardErrorOutput].SetBoolSingleValue(CheckStandardErrorOutput);
            INIFile[c_UseCommandExclusive].SetBoolSingleValue(UseCommandExclusive);
            INIFile[c_CommandExclusiveString].SetStringSingleValue(CommandExclusiveString);
            INIFile[c_RedirectEncoding_StandardOutput].SetStringSingleValue(RedirectEncoding_StandardOutput.WebName);
            INIFile[c_RedirectEncoding_StandardError].SetStringSingleValue(RedirectEncoding_StandardError.WebName);
            INIFile.Save(UCSEnvironments.SystemCD);
        }

        /// <summary>
        /// Deletes the owner file and the owner's relay state.
        /// </summary>
        public void Remove()
        {
            File.Delete(INIFile.FilePath);
            File.Delete(INIOwnerInstance.INIFile.FilePath);
        }

        /// <summary>
        /// The command's working folder: the one set, else the command's own folder.
        /// </summary>
        public string GetWorkingDirectoryPath()
        {
            if (WorkingDirectoryPath.Length > 0 || CommandPath.Length == 0)
            {
                return WorkingDirectoryPath;
            }
            return Path.GetDirectoryName(CommandPath);
        }

        public INIOwnerSetting_ReturnCode[] AcceptReturnCodes
        {
            get { return GetReturnCodes(AcceptReturnCodeString, NotRelayReturnCodeString); }
        }

        public INIOwnerInstance INIOwnerInstance
        {
            get
            {
                if (m_INIOwnerInstance == null)
                {
                    m_INIOwnerInstance = new INIOwnerInstance(m_OwnerFolderPath, OwnerCD);
                }
                return m_INIOwnerInstance;
            }
        }

        /// <summary>
        /// Both comma-separated lists as return codes, the accepted ones first. Text that is not a
        /// list of integers, or a code in both lists, raises ReturnCodeException naming its list.
        /// </summary>
        public static INIOwnerSetting_ReturnCode[] GetReturnCodes(string inAcceptReturnCodes, string inNotRelayReturnCodes)
        {
            List<INIOwnerSetting_ReturnCode> _ReturnCodes = new List<INIOwnerSetting_ReturnCode>();
            doAddReturnCodes(_ReturnCodes, inAcceptReturnCodes, false);
            doAddReturnCodes(_ReturnCodes, inNotRelayReturnCodes, true);
            return _ReturnCodes.ToArray();
        }

        private static void doAddReturnCodes(List<INIOwnerSetting_ReturnCode> inReturnCodes, string inCodes, bool inNotRelay)
        {
            foreach (string _Item in new CSV(inCodes).Items)
            {
                int _Code;
                if (!int.TryParse(_Item.Trim(), out _Code))
                {
                    throw new ReturnCodeException("Not a return code: \"" + _Item + "\"", inNotRelay);
                }
                if (inReturnCodes.Exists(r => r.ReturnCode == _Code && r.NotRelay != inNotRelay))
                {
                    throw new ReturnCodeException("The return code is in both lists: " + _Code, inNotRelay);
                }
                inReturnCodes.Add(new INIOwnerSetting_ReturnCode(_Code, inNotRelay));
            }
        }
    }
}
