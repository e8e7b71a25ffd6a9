namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Archive settings from BRGArchive.ini in the system settings folder, read again when the
    /// file changes.
    /// </summary>
    public class INIBRGArchive
    {
        public const string c_FileName = "BRGArchive.ini";

        public enum ArchiveTypeCode
        {
            /// <summary>The bridge's own format (ORGArchive).</summary>
            Original = 100,
            /// <summary>ZIP through DotNetZip (IonicArchive).</summary>
            IonicZip = 200
        }

        private static INIFile s_INIFile;

        private static INIFile INIFile
        {
            get
            {
                if (s_INIFile == null)
                {
                    s_INIFile = new INIFile(INISystem.INIFileFolderPath, c_FileName, false);
                }
                else
                {
                    s_INIFile.Refresh();
                }
                return s_INIFile;
            }
        }

        /// <summary>
        /// The format new archives are made in; ZIP unless set.
        /// </summary>
        public static ArchiveTypeCode CreateArchiveType
        {
            get { return (ArchiveTypeCode)INIFile["CreateArchiveType"].GetIntSingleValue(defaultValue: (int)ArchiveTypeCode.IonicZip); }
        }

        /// <summary>
        /// The chunk size in which the own format reads, compresses and encrypts a file.
        /// </summary>
        public static int OriginalBufferSizeBytes
        {
            get { return INIFile["OriginalBufferSizeBytes"].GetIntSingleValue(defaultValue: 65536); }
        }

        /// <summary>
        /// Files smaller than this are stored without compression.
        /// </summary>
        public static long CompressRangeFromBytes
        {
            get { return INIFile["CompressRangeFromBytes"].GetIntSingleValue(defaultValue: 0); }
        }

        /// <summary>
        /// Files larger than this are stored without compression.
        /// </summary>
        public static long CompressRangeToBytes
        {
            get { return INIFile["CompressRangeToBytes"].GetIntSingleValue(defaultValue: int.MaxValue); }
        }
    }
}
