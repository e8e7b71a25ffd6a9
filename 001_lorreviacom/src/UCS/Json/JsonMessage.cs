/*
 * Carries one message as a data contract that JsonBase's Serialize and Deserialize turn to and
 * from JSON, with GetObject and GetJsonString as the two ends. Only members marked DataMember are
 * written. The two UTCDateTime views are excluded and are computed on each read from the stored
 * millisecond numbers, so they cannot drift from them. The seven mail and phone notification
 * members match those of JsonMessageNotification by name and type.
 */
using System.Runtime.Serialization;
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;

namespace lorrevia.com.UCS.Json
{
    /// <summary>
    /// One message of an owner. Times are millisecond numbers since 1970 (JsonBase); messages are
    /// ordered by CreateTime and then CreateSequence. MessageType 1 is information, 2 a warning and
    /// 3 an error; MessageStatus 0 is unconfirmed and 1 confirmed; MonitorType 900 is a custom
    /// watch.
    /// </summary>
    [DataContract()]
    public class JsonMessage : JsonBase
    {
        /// <summary>
        /// Returns whatever Deserialize yields for the text; no field is checked or defaulted here.
        /// </summary>
        public static JsonMessage GetObject(string inJsonString)
        {
            return Deserialize<JsonMessage>(inJsonString);
        }

        public override string GetJsonString()
        {
            return Serialize<JsonMessage>(this);
        }

        [DataMember()]
        public string MessageID { get; set; }

        [DataMember()]
        public long CreateTime { get; set; }

        /// <summary>
        /// Read-only and left out of the JSON, so changing CreateTime is the only way to change
        /// this value.
        /// </summary>
        [IgnoreDataMember()]
        public UTCDateTime CreateTime_UTCDateTime { get { return GetUTCDateTime(CreateTime); } }

        [DataMember()]
        public int CreateSequence { get; set; }

        [DataMember()]
        public long OccurredTime { get; set; }

        [IgnoreDataMember()]
        public UTCDateTime OccurredTime_UTCDateTime { get { return GetUTCDateTime(OccurredTime); } }

        [DataMember()]
        public string NodeID { get; set; }

        [DataMember()]
        public string InstanceID { get; set; }

        [DataMember()]
        public int MessageType { get; set; }

        [DataMember()]
        public int OccurrenceReason { get; set; }

        [DataMember()]
        public int MessageStatus { get; set; }

        [DataMember()]
        public int MonitorType { get; set; }

        [DataMember()]
        public string MessageCD { get; set; }

        [DataMember()]
        public string Subject { get; set; }

        [DataMember()]
        public string Body { get; set; }

        [DataMember()]
        public bool MailNotification { get; set; }

        [DataMember()]
        public string MailNotificationID { get; set; }

        [DataMember()]
        public string MailNotificationCD { get; set; }

        /// <summary>
        /// A message that was never phoned reads as None, the enum's zero value, when the member is
        /// absent.
        /// </summary>
        [DataMember()]
        public PhoneNotificationTypeCode PhoneNotificationType { get; set; }

        [DataMember()]
        public string PhoneNotificationID { get; set; }

        [DataMember()]
        public string PhoneNotificationCD { get; set; }

        [DataMember()]
        public string PhoneIncidentID { get; set; }
    }
}
