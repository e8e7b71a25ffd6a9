using System;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Bridge-wide settings from BRGEnvironments.ini in the system settings folder.
    /// </summary>
    public class INIEnvironments
    {
        public const string c_FileName = "BRGEnvironments.ini";
        private const string c_UTCDateTimeTimeZoneMinutes = "UTCDateTimeTimeZoneMinutes";

        /// <summary>
        /// The time zone of local times in minutes east of UTC; the machine's own offset when not
        /// set.
        /// </summary>
        public int UTCDateTimeTimeZoneMinutes { get; private set; }

        public INIEnvironments()
        {
            INIFile _INIFile = new INIFile(INISystem.INIFileFolderPath, c_FileName, false);
            UTCDateTimeTimeZoneMinutes = _INIFile[c_UTCDateTimeTimeZoneMinutes].GetIntSingleValue(
                defaultValue: (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).TotalMinutes);
        }
    }
}
