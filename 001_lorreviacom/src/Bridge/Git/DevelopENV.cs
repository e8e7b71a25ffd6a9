using System.IO;
using System.Text.RegularExpressions;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.Bridge.Git
{
    /// <summary>
    /// The development environment's folders and servers, from DevelopENV.ini in the system
    /// settings folder.
    /// </summary>
    public class DevelopENV
    {
        public const string c_FileName = "DevelopENV.ini";

        private static INIFile INIFile
        {
            get { return new INIFile(INISystem.INIFileFolderPath, c_FileName, false); }
        }

        /// <summary>
        /// The root of the work space's local repositories; "WorkSpace" under the settings root
        /// unless set.
        /// </summary>
        public static string WorkSpaceFolderPath
        {
            get { return ReplaceFileServer(INIFile["WorkSpaceFolderPath"].GetStringSingleValue(Path.Combine(BRGEnvironments.RootFolderPath, "WorkSpace"))); }
        }

        /// <summary>
        /// The root of the reference space's local repositories; "RefsSpace" under the settings
        /// root unless set.
        /// </summary>
        public static string RefsSpaceFolderPath
        {
            get { return ReplaceFileServer(INIFile["RefsSpaceFolderPath"].GetStringSingleValue(Path.Combine(BRGEnvironments.RootFolderPath, "RefsSpace"))); }
        }

        /// <summary>
        /// The remote repositories' folder, from the setting RemoteRepositoryPath.
        /// </summary>
        public static string RemoteRepositoryPath
        {
            get { return ReplaceFileServer(INIFile["RemoteRepositoryPath"].GetStringSingleValue(@"\\%FileServer%\Git\")); }
        }

        /// <summary>
        /// Replaces each "%NAME%" whose NAME is a key of the settings file with that key's value,
        /// e.g. "\\%FileServer%\Temp" with FileServer=files01 gives "\\files01\Temp"; other text
        /// stays.
        /// </summary>
        public static string ReplaceFileServer(string inPath)
        {
            INIFile _INIFile = INIFile;
            return Regex.Replace(inPath, "%([^%]+)%", m => _INIFile[m.Groups[1].Value].GetStringSingleValue(m.Value));
        }
    }
}
