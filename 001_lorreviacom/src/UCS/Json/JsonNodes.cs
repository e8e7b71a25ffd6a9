using System.Runtime.Serialization;
using lorrevia.com.Bridge.Json;

namespace lorrevia.com.UCS.Json
{
    /// <summary>
    /// A page of an owner's nodes.
    /// </summary>
    [DataContract()]
    public class JsonNodes : JsonBase
    {
        public static JsonNodes GetObject(string inJsonString)
        {
            return Deserialize<JsonNodes>(inJsonString);
        }

        public override string GetJsonString()
        {
            return Serialize<JsonNodes>(this);
        }

        [DataMember()]
        public JsonNode[] Nodes { get; set; }

        /// <summary>
        /// True when the server holds more after this page.
        /// </summary>
        [DataMember()]
        public bool hasNext { get; set; }
    }
}
