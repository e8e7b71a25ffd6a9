using System;
using System.IO;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Relay.Common
{
    /// <summary>
    /// An owner's relay state: where the last pass ended, in Instance/OWNERCD.ini under the owner
    /// folder. A first pass is one whose file does not exist yet.
    /// </summary>
    public class INIOwnerInstance
    {
        private const string c_LastTime = "LastTime";
        private const string c_LastMessageCreateTime = "LastMessageCreateTime";
        private const string c_LastMessageCreateSequence = "LastMessageCreateSequence";
        private const string c_LastMessageID = "LastMessageID";
        private const string c_LastRelayTimeNumber = "LastRelayTimeNumber";

        public INIFile INIFile { get; private set; }

        /// <summary>When the last pass ended.</summary>
        public UTCDateTime LastTime { get; set; }
        public UTCDateTime LastMessageCreateTime { get; set; }
        /// <summary>-1 when LastMessageCreateTime is a start point, not a message.</summary>
        public Int32 LastMessageCreateSequence { get; set; }
        public string LastMessageID { get; set; }
        /// <summary>The time number (JsonBase) of the last successful relay.</summary>
        public long LastRelayTimeNumber { get; set; }

        public INIOwnerInstance(string inOwnerFolderPath, string inOwnerCD)
        {
            INIFile = new INIFile(Path.Combine(inOwnerFolderPath, "Instance"), inOwnerCD + ".ini", false);
            LastTime = UTCDateTime.Parse(INIFile[c_LastTime].GetStringSingleValue(UTCDateTime.MinDateTime.SaveDateTimeWithMillisec));
            LastMessageCreateTime = UTCDateTime.Parse(INIFile[c_LastMessageCreateTime].GetStringSingleValue(UTCDateTime.MinDateTime.SaveDateTimeWithMillisec));
            LastMessageCreateSequence = INIFile[c_LastMessageCreateSequence].GetIntSingleValue(defaultValue: -1);
            LastMessageID = INIFile[c_LastMessageID].GetStringSingleValue(string.Empty);
            long _Number;
            LastRelayTimeNumber = long.TryParse(INIFile[c_LastRelayTimeNumber].GetStringSingleValue("0"), out _Number) ? _Number : 0;
        }

        public void Save()
        {
            INIFile[c_LastTime].SetStringSingleValue(LastTime.SaveDateTimeWithMillisec);
            INIFile[c_LastMessageCreateTime].SetStringSingleValue(LastMessageCreateTime.SaveDateTimeWithMillisec);
            INIFile[c_LastMessageCreateSequence].SetIntSingleValue(LastMessageCreateSequence);
            INIFile[c_LastMessageID].SetStringSingleValue(LastMessageID);
            INIFile[c_LastRelayTimeNumber].SetStringSingleValue(LastRelayTimeNumber.ToString());
            INIFile.Save(UCSEnvironments.SystemCD);
        }
    }
}
