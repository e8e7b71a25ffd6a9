/*
 * Holds the limits for four kinds of monitor text: the message subject, the message body, the
 * event log and the text log. Each kind has a maximum UTF-8 byte length and an overflow marker. A
 * single instance is built on first access through INIInstance, and its constructor copies all
 * eight settings into properties. Edits to the file after that point are not seen while the
 * process runs.
 */
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Common
{
    /// <summary>
    /// Limits of the texts in monitor records, from UCSMonitorData.ini in the system settings
    /// folder, read once: the UTF-8 byte length a text is cut to and the string that ends a cut
    /// text.
    /// </summary>
    public class INIMonitorData
    {
        public const string c_FileName = "UCSMonitorData.ini";

        private static INIMonitorData s_INIMonitorData;

        /// <summary>
        /// The private constructor leaves this property as the only way to get an instance, and the
        /// first call pays for reading the file.
        /// </summary>
        public static INIMonitorData INIInstance
        {
            get
            {
                if (s_INIMonitorData == null)
                {
                    s_INIMonitorData = new INIMonitorData();
                }
                return s_INIMonitorData;
            }
        }

        public string OverflowString_Message_Subject { get; private set; }
        public int MaximumByteLengthInUTF8_Message_Subject { get; private set; }
        public string OverflowString_Message_Body { get; private set; }
        public int MaximumByteLengthInUTF8_Message_Body { get; private set; }
        public string OverflowString_EventLog { get; private set; }
        public int MaximumByteLengthInUTF8_EventLog { get; private set; }
        public string OverflowString_TextLog { get; private set; }
        public int MaximumByteLengthInUTF8_TextLog { get; private set; }

        /// <summary>
        /// Each key has a fallback: "..." for every marker, 256 bytes for the subject and 4000
        /// bytes for the body and both logs, so the subject is cut far sooner than the other texts.
        /// </summary>
        private INIMonitorData()
        {
            INIFile _INIFile = new INIFile(INISystem.INIFileFolderPath, c_FileName, false);
            OverflowString_Message_Subject = _INIFile["OverflowString_Message_Subject"].GetStringSingleValue("...");
            MaximumByteLengthInUTF8_Message_Subject = _INIFile["MaximumByteLengthInUTF8_Message_Subject"].GetIntSingleValue(defaultValue: 256);
            OverflowString_Message_Body = _INIFile["OverflowString_Message_Body"].GetStringSingleValue("...");
            MaximumByteLengthInUTF8_Message_Body = _INIFile["MaximumByteLengthInUTF8_Message_Body"].GetIntSingleValue(defaultValue: 4000);
            OverflowString_EventLog = _INIFile["OverflowString_EventLog"].GetStringSingleValue("...");
            MaximumByteLengthInUTF8_EventLog = _INIFile["MaximumByteLengthInUTF8_EventLog"].GetIntSingleValue(defaultValue: 4000);
            OverflowString_TextLog = _INIFile["OverflowString_TextLog"].GetStringSingleValue("...");
            MaximumByteLengthInUTF8_TextLog = _INIFile["MaximumByteLengthInUTF8_TextLog"].GetIntSingleValue(defaultValue: 4000);
        }
    }
}
