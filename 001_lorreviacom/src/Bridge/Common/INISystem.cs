using System.IO;

namespace lorrevia.com.Bridge.Common
{
    public class INISystem
    {
        /// <summary>
        /// The folder of the system-wide settings files: "ini" under BRGEnvironments.RootFolderPath.
        /// </summary>
        public static string INIFileFolderPath { get { return Path.Combine(BRGEnvironments.RootFolderPath, "ini"); } }
    }
}
