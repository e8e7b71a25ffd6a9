/*
 * Carries the mail and phone notification state of one message as a JsonBase data contract, read
 * back with GetObject and written with GetJsonString. Its seven members match the notification
 * members of JsonMessage by name and type.
 */
using System.Runtime.Serialization;
using lorrevia.com.Bridge.Json;

namespace lorrevia.com.UCS.Json
{
    /// <summary>
    /// One mail or phone notification sent for a message.
    /// </summary>
    [DataContract()]
    public class JsonMessageNotification : JsonBase
    {
        public static JsonMessageNotification GetObject(string inJsonString)
        {
            return Deserialize<JsonMessageNotification>(inJsonString);
        }

        public override string GetJsonString()
        {
            return Serialize<JsonMessageNotification>(this);
        }

        [DataMember()]
        public bool MailNotification { get; set; }

        [DataMember()]
        public string MailNotificationID { get; set; }

        [DataMember()]
        public string MailNotificationCD { get; set; }

        /// <summary>
        /// A new instance, or one read from JSON without this member, holds None, the enum's zero
        /// value.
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
