using System.Runtime.Serialization;
using lorrevia.com.Bridge.Json;

namespace lorrevia.com.UCS.Json
{
    /// <summary>
    /// A page of an owner's messages, oldest first.
    /// </summary>
    [DataContract()]
    public class JsonMessages : JsonBase
    {
        public static JsonMessages GetObject(string inJsonString)
        {
            return Deserialize<JsonMessages>(inJsonString);
        }

        public override string GetJsonString()
        {
            return Serialize<JsonMessages>(this);
        }

        [DataMember()]
        public JsonMessage[] Messages { get; set; }

        /// <summary>
        /// True when the server holds more after this page.
        /// </summary>
        [DataMember()]
        public bool hasNext { get; set; }
    }
}
