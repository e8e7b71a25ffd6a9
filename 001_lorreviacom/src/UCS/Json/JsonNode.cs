/*
 * Maps one node's ID and code to and from JSON through JsonBase. Only the two DataMember
 * properties are written, and GetObject rebuilds an instance from that text.
 */
using System.Runtime.Serialization;
using lorrevia.com.Bridge.Json;

namespace lorrevia.com.UCS.Json
{
    /// <summary>
    /// One monitored node of an owner.
    /// </summary>
    [DataContract()]
    public class JsonNode : JsonBase
    {
        public static JsonNode GetObject(string inJsonString)
        {
            return Deserialize<JsonNode>(inJsonString);
        }

        public override string GetJsonString()
        {
            return Serialize<JsonNode>(this);
        }

        [DataMember()]
        public string NodeID { get; set; }

        [DataMember()]
        public string NodeCD { get; set; }
    }
}
