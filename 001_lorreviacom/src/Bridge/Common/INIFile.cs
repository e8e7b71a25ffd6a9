using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// A flat settings file of "key=value" lines, UTF-8, no sections. A key with several values
    /// has one line per value; values are kept on one line by ConvertMethod.NewLine2Escape, and
    /// lines starting with ';' are comments. Keys ignore case.
    /// </summary>
    public class INIFile
    {
        private readonly string m_FilePath;
        private readonly bool m_ReadOnly;
        private readonly Dictionary<string, INIItem> m_Items = new Dictionary<string, INIItem>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> m_Keys = new List<string>();
        private DateTime m_LoadedWriteTimeUtc;
        private long m_LoadedLength;

        /// <summary>
        /// A file in the system settings folder (INISystem.INIFileFolderPath).
        /// </summary>
        public INIFile(string inFileName, bool inMustExist, bool inReadOnly)
            : this(INISystem.INIFileFolderPath, inFileName, inMustExist, inReadOnly) { }

        public INIFile(string inFolderPath, string inFileName, bool inMustExist)
            : this(inFolderPath, inFileName, inMustExist, false) { }

        /// <summary>
        /// A missing file reads as empty unless inMustExist; a read-only file refuses Save.
        /// </summary>
        public INIFile(string inFolderPath, string inFileName, bool inMustExist, bool inReadOnly)
        {
            m_FilePath = Path.Combine(inFolderPath, inFileName);
            m_ReadOnly = inReadOnly;
            if (inMustExist && !File.Exists(m_FilePath))
            {
                throw new UserException("INI File Not Found:" + m_FilePath);
            }
            doLoad();
        }

        public string FilePath { get { return m_FilePath; } }

        /// <summary>
        /// The file as it is on disk now, so Exists turns true after the first Save.
        /// </summary>
        public FileInfo INIAttribute { get { return new FileInfo(m_FilePath); } }

        /// <summary>
        /// The item of a key; a key not in the file gives an item with no values.
        /// </summary>
        public INIItem this[string inKey]
        {
            get
            {
                INIItem _Item;
                if (!m_Items.TryGetValue(inKey, out _Item))
                {
                    _Item = new INIItem(inKey);
                    m_Items.Add(inKey, _Item);
                    m_Keys.Add(inKey);
                }
                return _Item;
            }
        }

        private void doLoad()
        {
            m_Items.Clear();
            m_Keys.Clear();
            FileInfo _FileInfo = INIAttribute;
            m_LoadedWriteTimeUtc = _FileInfo.Exists ? _FileInfo.LastWriteTimeUtc : DateTime.MinValue;
            m_LoadedLength = _FileInfo.Exists ? _FileInfo.Length : -1;
            if (!_FileInfo.Exists)
            {
                return;
            }
            foreach (string _Line in File.ReadAllLines(m_FilePath, Encoding.UTF8))
            {
                int _Separator = _Line.IndexOf('=');
                if (_Line.StartsWith(";") || _Separator <= 0)
                {
                    continue;
                }
                INIItem _Item = this[_Line.Substring(0, _Separator).Trim()];
                List<string> _Params = new List<string>(_Item.Params);
                _Params.Add(ConvertMethod.Escape2NewLine(_Line.Substring(_Separator + 1)));
                _Item.Params = _Params.ToArray();
            }
        }

        /// <summary>
        /// Reads the file again when it changed on disk since it was read or saved; true when it
        /// did.
        /// </summary>
        public bool Refresh()
        {
            FileInfo _FileInfo = INIAttribute;
            if ((_FileInfo.Exists ? _FileInfo.LastWriteTimeUtc : DateTime.MinValue) == m_LoadedWriteTimeUtc
                && (_FileInfo.Exists ? _FileInfo.Length : -1) == m_LoadedLength)
            {
                return false;
            }
            doLoad();
            return true;
        }

        /// <summary>
        /// Writes every key with values, under a comment line naming the system that saved it.
        /// </summary>
        public void Save(string inSystemCD)
        {
            if (m_ReadOnly)
            {
                throw new UserException("INI File Read Only:" + m_FilePath);
            }
            StringBuilder _Text = new StringBuilder();
            _Text.Append("; " + inSystemCD + "\n");
            foreach (string _Key in m_Keys)
            {
                foreach (string _Param in m_Items[_Key].Params)
                {
                    _Text.Append(_Key + "=" + ConvertMethod.NewLine2Escape(_Param) + "\n");
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(m_FilePath));
            File.WriteAllText(m_FilePath, _Text.ToString(), new UTF8Encoding(false));
            FileInfo _FileInfo = INIAttribute;
            m_LoadedWriteTimeUtc = _FileInfo.LastWriteTimeUtc;
            m_LoadedLength = _FileInfo.Length;
        }
    }
}
