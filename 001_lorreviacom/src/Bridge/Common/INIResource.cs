namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Communication settings from BRGResource.ini in the system settings folder, read once; safe to
    /// read from several threads.
    /// </summary>
    public class INIResource
    {
        public const string c_FileName = "BRGResource.ini";

        private static readonly object s_Lock = new object();
        private static INIFile s_INIFile;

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
        /// Whether only FIPS-approved algorithms are used; sent to the servers with each request.
        /// </summary>
        public static bool FIPSMode { get { lock (s_Lock) { return INIFile["FIPSMode"].GetBoolSingleValue(false); } } }

        /// <summary>
        /// The scheme of REST URLs, "https" unless set.
        /// </summary>
        public static string HttpScheme { get { lock (s_Lock) { return INIFile["HttpScheme"].GetStringSingleValue("https"); } } }
    }
}
