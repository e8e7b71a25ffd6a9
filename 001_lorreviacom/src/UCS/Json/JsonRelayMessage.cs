/*
 * Extends JsonMessage with the code of the message's node. The copying constructor takes the
 * fields of a fetched message one by one and leaves NodeCD for the caller to fill in afterwards.
 */
using System.Runtime.Serialization;

namespace lorrevia.com.UCS.Json
{
    /// <summary>
    /// A message as the relay hands it to an owner's command, with its node's code.
    /// </summary>
    [DataContract()]
    public class JsonRelayMessage : JsonMessage
    {
        /// <summary>
        /// Leaves every field at its default, NodeCD included.
        /// </summary>
        public JsonRelayMessage() { }

        /// <summary>
        /// Copies field by field, so a DataMember added to JsonMessage must also be added here or
        /// relayed messages will carry its default. inJsonMessage must not be null, since each line
        /// reads from it.
        /// </summary>
        public JsonRelayMessage(JsonMessage inJsonMessage)
        {
            MessageID = inJsonMessage.MessageID;
            CreateTime = inJsonMessage.CreateTime;
            CreateSequence = inJsonMessage.CreateSequence;
            OccurredTime = inJsonMessage.OccurredTime;
            NodeID = inJsonMessage.NodeID;
            InstanceID = inJsonMessage.InstanceID;
            MessageType = inJsonMessage.MessageType;
            OccurrenceReason = inJsonMessage.OccurrenceReason;
            MessageStatus = inJsonMessage.MessageStatus;
            MonitorType = inJsonMessage.MonitorType;
            MessageCD = inJsonMessage.MessageCD;
            Subject = inJsonMessage.Subject;
            Body = inJsonMessage.Body;
            MailNotification = inJsonMessage.MailNotification;
            MailNotificationID = inJsonMessage.MailNotificationID;
            MailNotificationCD = inJsonMessage.MailNotificationCD;
            PhoneNotificationType = inJsonMessage.PhoneNotificationType;
            PhoneNotificationID = inJsonMessage.PhoneNotificationID;
            PhoneNotificationCD = inJsonMessage.PhoneNotificationCD;
            PhoneIncidentID = inJsonMessage.PhoneIncidentID;
        }

        [DataMember()]
        public string NodeCD { get; set; }
    }
}
