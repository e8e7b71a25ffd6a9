using System.Runtime.Serialization;
using lorrevia.com.Bridge.Json;

namespace lorrevia.com.UCS.Json
{
    /// <summary>
    /// A page of the notifications sent for a message.
    /// </summary>
    [DataContract()]
    public class JsonMessageNotifications : JsonBase
    {
        public static JsonMessageNotifications GetObject(string inJsonString)
        {
            return Deserialize<JsonMessageNotifications>(inJsonString);
        }

        public override string GetJsonString()
        {
            return Serialize<JsonMessageNotifications>(this);
        }

        [DataMember()]
        public JsonMessageNotification[] MessageNotifications { get; set; }

        /// <summary>
        /// True when the server holds more after this page.
        /// </summary>
        [DataMember()]
        public bool hasNext { get; set; }
    }
}
