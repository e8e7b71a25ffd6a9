using System.Runtime.Serialization;
using lorrevia.com.Bridge.Json;

namespace lorrevia.com.UCS.Json
{
    /// <summary>
    /// The relay file of the Batch relay type: the owner and every message fetched in one pass.
    /// </summary>
    [DataContract()]
    public class JsonRelayMessages : JsonBase
    {
        public static JsonRelayMessages GetObject(string inJsonString)
        {
            return Deserialize<JsonRelayMessages>(inJsonString);
        }

        public override string GetJsonString()
        {
            return Serialize<JsonRelayMessages>(this);
        }

        [DataMember()]
        public string OwnerCD { get; set; }

        [DataMember()]
        public JsonRelayMessage[] RelayMessages { get; set; }
    }
}
