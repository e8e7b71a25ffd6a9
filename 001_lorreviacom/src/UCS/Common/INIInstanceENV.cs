using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Common
{
    /// <summary>
    /// This installation's identity, from UCSInstanceENV.ini in the system settings folder.
    /// </summary>
    public class INIInstanceENV
    {
        public const string c_FileName = "UCSInstanceENV.ini";

        /// <summary>
        /// The ID of this node's installation; empty when not set.
        /// </summary>
        public static string NodeInstanceID
        {
            get { return new INIFile(INISystem.INIFileFolderPath, c_FileName, false)["NodeInstanceID"].GetStringSingleValue(string.Empty); }
        }
    }
}
