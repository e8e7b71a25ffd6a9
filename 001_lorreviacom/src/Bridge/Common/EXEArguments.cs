/*
 * Parses the process command line into a fixed set of declared keyword arguments, and turns some
 * of their values into checked file and folder paths. Each constructor builds one EXEArgument per
 * declared ID, then LoadEXEArguments splits Environment.CommandLine with its own quote-aware
 * splitter. A keyword token becomes the current argument, and the non-keyword tokens after it are
 * joined into its value. The path helpers read a value through the string indexer, fall back to a
 * default, and check it with FileControl. For an output file that already exists or a folder that
 * is missing, they then throw, act silently, or ask on the console, depending on the mode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Holds the declared arguments after parsing. All parsing happens in the constructor, so a bad
    /// command line throws EXEArgumentsErrorException before the object can be used.
    /// </summary>
    public class EXEArguments
    {
        private string m_EXEPath;
        /// <summary>
        /// Kept in declaration order, so the int indexer and Members follow the order of the IDs
        /// passed in.
        /// </summary>
        private EXEArgument[] m_EXEArguments;
        /// <summary>
        /// The most recently matched keyword, which receives the value tokens that follow it. It
        /// stays null until the first keyword, and a value token seen while it is null is rejected.
        /// </summary>
        private EXEArgument m_CurrentArgument;

        public string EXEPath { get { return m_EXEPath; } }
        public EXEArgument[] Members { get { return m_EXEArguments; } }

        /// <summary>
        /// Positional access by declaration order, not by command-line order. It returns the parsed
        /// value, or the default when no value was given.
        /// </summary>
        public string this[int inIndex]
        {
            get { return m_EXEArguments[inIndex].Parameter; }
        }

        /// <summary>
        /// Matches without regard to case, because IDs are stored lower-cased. It throws rather
        /// than returning null for an undeclared keyword, so GetFilePath and GetFolderPath also
        /// throw for an undeclared keyword.
        /// </summary>
        public string this[string inID]
        {
            get
            {
                inID = inID.ToLower();
                foreach (EXEArgument _Argument in m_EXEArguments)
                {
                    if (_Argument.ID == inID)
                    {
                        return _Argument.Parameter;
                    }
                }
                throw new EXEArgumentsErrorException("Argument Keyword Not Found:" + inID);
            }
        }

        /// <summary>
        /// Reports whether the ID was declared, not whether it appeared on the command line. Use
        /// IsFound on Members for that.
        /// </summary>
        public bool Contains(string inID)
        {
            inID = inID.ToLower();
            foreach (EXEArgument _Argument in m_EXEArguments)
            {
                if (_Argument.ID == inID)
                {
                    return true;
                }
            }
            return false;
        }

        public enum OutputExistsModeCode { Reject = 100, Remove = 200, Reply = 300 }

        /// <summary>
        /// Every default is an empty string, so no argument can fail the final null check in
        /// LoadEXEArguments. A missing argument simply reads as empty.
        /// </summary>
        public EXEArguments(string[] inIDs)
        {
            string[] _Defaults = new string[inIDs.Length];
            for (int _i = 0; _i < inIDs.Length; _i++)
            {
                _Defaults[_i] = string.Empty;
            }
            this.LoadEXEArguments(inIDs, _Defaults);
        }

        public EXEArguments(string[] inIDs, string[] inDefaults)
        {
            this.LoadEXEArguments(inIDs, inDefaults);
        }

        /// <summary>
        /// A null dictionary value gives a default of null, which makes that keyword required,
        /// because LoadEXEArguments throws if it is absent or has no value.
        /// </summary>
        public EXEArguments(Dictionary<string, string> inDictionary)
        {
            List<string> _Keys = new List<string>();
            List<string> _Values = new List<string>();
            foreach (KeyValuePair<string, string> KVP in inDictionary)
            {
                _Keys.Add(KVP.Key);
                _Values.Add(KVP.Value);
            }
            this.LoadEXEArguments(_Keys.ToArray(), _Values.ToArray());
        }

        /// <summary>
        /// The IDs and defaults are paired by index, so both arrays must have the same length.
        /// </summary>
        private void LoadEXEArguments(string[] inIDs, string[] inDefaults)
        {
            if (inIDs.Length != inDefaults.Length)
            {
                throw new EXEArgumentsErrorException("Interface Error : The number of ID and Default");
            }

            List<EXEArgument> _Arguments = new List<EXEArgument>();

            for (int _i = 0; _i < inIDs.Length; _i++)
            {
                _Arguments.Add(new EXEArgument(inIDs[_i], inDefaults[_i]));
            }
            m_EXEArguments = _Arguments.ToArray();

            string[] _Args = GetCommandLineArgs();
            // Token 0 is the executable path, with surrounding quotes removed by doEditItem. It is
            // never matched as a keyword.
            m_EXEPath = _Args[0];

            for (int _i = 1; _i < _Args.Length; _i++)
            {
                // IsArgument both tests the token and, on a match, switches m_CurrentArgument and
                // marks it found. Because of this, a value that spells a declared keyword (in any
                // case) starts that keyword instead of being stored as a value.
                if (!this.IsArgument(_Args[_i]))
                {
                    if (m_CurrentArgument == null)
                    {
                        throw new EXEArgumentsErrorException("Invalid Argument : " + _Args[_i]);
                    }
                    else
                    {
                        // The literal token null is skipped, leaving RealParameter unchanged. An
                        // argument given only as keyword null still reads its default.
                        if (_Args[_i] != "null")
                        {
                            // An empty first value (from a quoted "") is overwritten by the next
                            // token instead of producing a leading space.
                            if (m_CurrentArgument.RealParameter == null)
                            {
                                m_CurrentArgument.RealParameter = _Args[_i];
                            }
                            else if (m_CurrentArgument.RealParameter.Length == 0)
                            {
                                m_CurrentArgument.RealParameter = _Args[_i];
                            }
                            else
                            {
                                // Several unquoted tokens join with single spaces. For example,
                                // -name a b gives "a b", and runs of spaces between tokens
                                // collapse.
                                m_CurrentArgument.RealParameter = m_CurrentArgument.RealParameter + " " + _Args[_i];
                            }
                        }
                    }
                }
            }

            // Parameter falls back to Default, so this throws only when an argument has neither a
            // value nor a non-null default.
            foreach (EXEArgument _Arg in m_EXEArguments)
            {
                if (_Arg.Parameter == null)
                {
                    throw new EXEArgumentsErrorException("Argument Keyword Not Found : " + _Arg.ID);
                }
            }
        }

        #region GetCommandLine

        /// <summary>
        /// Splits on single spaces outside double quotes. It does not use the runtime's own
        /// argument parsing.
        /// </summary>
        public static string[] GetCommandLineArgs()
        {
            return doSeparateString(Environment.CommandLine, ' ').ToArray();
        }

        /// <summary>
        /// Splits inString on inSeparateChar except inside double quotes. A run of separators
        /// produces one break, not empty tokens. Quote characters stay in each token until
        /// doEditItem. For example, `a  "b c" d` gives a, b c and d.
        /// </summary>
        private static List<string> doSeparateString(string inString, char inSeparateChar)
        {
            string _WorkingString = inString.Trim();
            List<string> _WorkingList = new List<string>();

            if (_WorkingString.Length == 0)
            {
                return _WorkingList;
            }

            StringBuilder _String = new StringBuilder(1024);
            // Set while outside a quoted section. Each double quote flips it, so separators inside
            // quotes are kept.
            bool _CommentFlag = true;
            // Set right after a separator, so a following separator does not add an empty token.
            bool _SeparateFlag = false;
            for (int _i = 0; _i < _WorkingString.Length; _i++)
            {
                if (_CommentFlag && _WorkingString[_i] == inSeparateChar)
                {
                    if (!_SeparateFlag)
                    {
                        _WorkingList.Add(doEditItem(_String.ToString()));
                        _String = new StringBuilder(1024);
                    }
                    _SeparateFlag = true;
                }
                else
                {
                    _String.Append(_WorkingString[_i].ToString());
                    if (_WorkingString[_i] == '"')
                    {
                        if (_CommentFlag)
                        {
                            _CommentFlag = false;
                        }
                        else
                        {
                            _CommentFlag = true;
                        }
                    }
                    _SeparateFlag = false;
                }
            }
            // Adds the final token, because the string is trimmed and does not end in a separator.
            _WorkingList.Add(doEditItem(_String.ToString()));

            return _WorkingList;
        }

        /// <summary>
        /// Removes the surrounding quotes only when a token both starts and ends with one, then
        /// turns each doubled quote into one. For example, "a""b" becomes a"b, while x"y z" is left
        /// as it is.
        /// </summary>
        private static string doEditItem(string inString)
        {
            if (inString.Length == 0)
            {
                return string.Empty;
            }
            else if (inString.Length == 1)
            {
                return inString;
            }
            else if (inString.Length == 2)
            {
                // A two-character token that is just a pair of quotes gives an empty value.
                if (inString.StartsWith("\"") && inString.EndsWith("\""))
                {
                    return string.Empty;
                }
                else
                {
                    return inString;
                }
            }
            else
            {
                if (inString.StartsWith("\"") && inString.EndsWith("\""))
                {
                    return inString.Substring(1, inString.Length - 2).Replace("\"\"", "\"");
                }
                else
                {
                    return inString;
                }
            }
        }

        #endregion

        /// <summary>
        /// Throws when a keyword appears a second time, so each keyword can take values only from
        /// one run of tokens.
        /// </summary>
        private bool IsArgument(string inArgumentID)
        {
            inArgumentID = inArgumentID.ToLower();
            foreach (EXEArgument _Argument in m_EXEArguments)
            {
                if (_Argument.ID == inArgumentID)
                {
                    if (_Argument.IsFound)
                    {
                        throw new EXEArgumentsErrorException("Argument Keyword duplicated : " + _Argument.ID);
                    }
                    m_CurrentArgument = _Argument;
                    m_CurrentArgument.IsFound = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Resolves the keyword to a path with GetFilePath and checks it with FileControl, then
        /// also requires that the file exists.
        /// </summary>
        public FileInfo CheckInputFilePath(string inKeyword, string inDefaultPath, string inFileExtension)
        {
            FileInfo _FileInfo = CheckFilePath(inKeyword, inDefaultPath, inFileExtension);
            if (!_FileInfo.Exists)
            {
                throw new EXEArgumentsErrorException("Not Found File " + inKeyword);
            }
            return _FileInfo;
        }

        /// <summary>
        /// Returns at once when no file is there. An existing file leads to a throw under Reject,
        /// silent deletion under Remove, and a console question under any other mode.
        /// </summary>
        public FileInfo CheckOutputFilePath(string inKeyword, string inDefaultPath, string inFileExtension, OutputExistsModeCode inOutputExistsMode)
        {
            FileInfo _FileInfo = CheckFilePath(inKeyword, inDefaultPath, inFileExtension);
            if (!_FileInfo.Exists)
            {
                return _FileInfo;
            }

            if (inOutputExistsMode == OutputExistsModeCode.Reject)
            {
                throw new EXEArgumentsErrorException("File Exists " + inKeyword);
            }

            // Any mode other than Reject or Remove asks on the console. Unless WriteReadKey_Index
            // returns 0, the position of 'Y' in the offered keys, it throws and the file is kept.
            if (inOutputExistsMode != OutputExistsModeCode.Remove)
            {
                Console.WriteLine();
                ConsoleCommon.WriteLine("File Exists " + inKeyword, ConsoleColor.Yellow);
                if (ConsoleCommon.WriteReadKey_Index("File Remove? [Y/N]", new char[] { 'Y', 'N' }, true) != 0)
                {
                    throw new EXEArgumentsErrorException("File Exists " + inKeyword);
                }
            }

            _FileInfo.Delete();
            // Refresh is needed so the returned FileInfo reports Exists as false after the delete.
            _FileInfo.Refresh();

            return _FileInfo;
        }

        /// <summary>
        /// Turns each failing CheckPathResultCode from FileControl into an exception naming the
        /// keyword. Only OK lets the FileInfo through.
        /// </summary>
        private FileInfo CheckFilePath(string inKeyword, string inDefaultPath, string inFileExtension)
        {
            FileInfo _FileInfo;
            CheckPathResultCode _CheckPathResultCode = FileControl.CheckFilePath(GetFilePath(inKeyword, inDefaultPath, inFileExtension), true, out _FileInfo);

            if (_CheckPathResultCode != CheckPathResultCode.OK)
            {
                if (_CheckPathResultCode == CheckPathResultCode.ParentNotFound)
                {
                    throw new EXEArgumentsErrorException("Not Found Folder " + inKeyword);
                }
                else if (_CheckPathResultCode == CheckPathResultCode.RootNotFound)
                {
                    throw new EXEArgumentsErrorException("Not Found Root " + inKeyword);
                }
                else
                {
                    throw new EXEArgumentsErrorException("Invalid " + inKeyword);
                }
            }
            return _FileInfo;
        }

        /// <summary>
        /// Uses the parsed value, or inDefaultPath if the value is empty. It throws when both are
        /// empty.
        /// </summary>
        private string GetFilePath(string inKeyword, string inDefaultPath, string inFileExtension)
        {
            string _FilePath = this[inKeyword];
            if (string.IsNullOrEmpty(_FilePath))
            {
                if (string.IsNullOrEmpty(inDefaultPath))
                {
                    throw new EXEArgumentsErrorException("Not Specified " + inKeyword);
                }
                _FilePath = inDefaultPath;
            }
            // The extension is lower-cased and given a leading dot if it lacks one. It is added
            // only when the path does not already end with it, ignoring case. For example, out
            // with TXT becomes out.txt, while Data.TXT with .txt stays Data.TXT.
            if (!string.IsNullOrEmpty(inFileExtension))
            {
                string _LowFileExtension = inFileExtension.ToLower();
                if (!inFileExtension.StartsWith("."))
                {
                    _LowFileExtension = "." + _LowFileExtension;
                }
                if (!_FilePath.ToLower().EndsWith(_LowFileExtension))
                {
                    _FilePath = _FilePath + _LowFileExtension;
                }
            }
            return _FilePath;
        }

        public enum FolderNotFoundModeCode { Create = 100, Reject = 200, Reply = 300 }

        /// <summary>
        /// Mirrors CheckOutputFilePath for folders. An existing folder is returned. A missing one
        /// leads to a throw under Reject, silent creation under Create, and a console question
        /// under any other mode.
        /// </summary>
        public DirectoryInfo CheckFolderPath(string inKeyword, string inDefaultPath, FolderNotFoundModeCode inFolderNotFoundMode)
        {
            DirectoryInfo _DirectoryInfo = CheckFolderPath(inKeyword, inDefaultPath);

            if (_DirectoryInfo.Exists)
            {
                return _DirectoryInfo;
            }
            if (inFolderNotFoundMode == FolderNotFoundModeCode.Reject)
            {
                throw new EXEArgumentsErrorException("Folder Not Found " + inKeyword);
            }

            if (inFolderNotFoundMode != FolderNotFoundModeCode.Create)
            {
                Console.WriteLine();
                ConsoleCommon.WriteLine("Folder Not Found " + inKeyword, ConsoleColor.Yellow);
                if (ConsoleCommon.WriteReadKey_Index("Folder Create? [Y/N]", new char[] { 'Y', 'N' }, true) != 0)
                {
                    throw new EXEArgumentsErrorException("Folder Not Found " + inKeyword);
                }
            }
            // Refresh updates Exists after creation, so callers see the folder as present.
            _DirectoryInfo.Create();
            _DirectoryInfo.Refresh();

            return _DirectoryInfo;
        }

        /// <summary>
        /// Same result-code mapping as CheckFilePath, applied to FileControl.CheckFolderPath.
        /// </summary>
        private DirectoryInfo CheckFolderPath(string inKeyword, string inDefaultPath)
        {
            DirectoryInfo _DirectoryInfo;
            CheckPathResultCode _CheckPathResultCode = FileControl.CheckFolderPath(GetFolderPath(inKeyword, inDefaultPath), out _DirectoryInfo);

            if (_CheckPathResultCode != CheckPathResultCode.OK)
            {
                if (_CheckPathResultCode == CheckPathResultCode.ParentNotFound)
                {
                    throw new EXEArgumentsErrorException("Not Found Folder " + inKeyword);
                }
                else if (_CheckPathResultCode == CheckPathResultCode.RootNotFound)
                {
                    throw new EXEArgumentsErrorException("Not Found Root " + inKeyword);
                }
                else
                {
                    throw new EXEArgumentsErrorException("Invalid " + inKeyword);
                }
            }
            return _DirectoryInfo;
        }

        /// <summary>
        /// Like GetFilePath but without the extension handling. An empty value falls back to
        /// inDefaultPath, and it throws if both are empty.
        /// </summary>
        private string GetFolderPath(string inKeyword, string inDefaultPath)
        {
            string _FolderPath = this[inKeyword];
            if (string.IsNullOrEmpty(_FolderPath))
            {
                if (string.IsNullOrEmpty(inDefaultPath))
                {
                    throw new EXEArgumentsErrorException("Not Specified " + inKeyword);
                }
                _FolderPath = inDefaultPath;
            }
            return _FolderPath;
        }

    }

    /// <summary>
    /// One declared keyword. It keeps the value read from the command line apart from its default,
    /// so a keyword given without a value still reads its default.
    /// </summary>
    public class EXEArgument
    {
        private string m_ID;
        private bool m_IsFound;
        private string m_Default;
        private string m_Parameter;

        public EXEArgument(string inID, string inDefault)
        {
            // Lower-casing here lets keyword lookups in EXEArguments match regardless of case,
            // since they lower-case the token before comparing.
            m_ID = inID.ToLower();
            m_IsFound = false;
            m_Default = inDefault;
            m_Parameter = null;
        }

        public string ID { get { return m_ID; } }
        public bool IsFound { get { return m_IsFound; } internal set { m_IsFound = value; } }
        public string Default { get { return m_Default; } }
        /// <summary>
        /// Raw parsed value. It stays null until a value token is stored, which is how Parameter
        /// tells "not given" apart from an empty value.
        /// </summary>
        internal string RealParameter { get { return m_Parameter; } set { m_Parameter = value; } }

        /// <summary>
        /// Returns the parsed value, or Default when none was stored. It can return null only when
        /// Default is null.
        /// </summary>
        public string Parameter
        {
            get
            {
                if (m_Parameter == null)
                {
                    return m_Default;
                }
                else
                {
                    return m_Parameter;
                }
            }
        }
    }

}
