/*
 * Maps one owner's ID, code and name to and from JSON through JsonBase's Serialize and
 * Deserialize. The three DataMember properties are all that is written, and GetObject rebuilds an
 * instance from such text.
 */
using System.Runtime.Serialization;
using lorrevia.com.Bridge.Json;

namespace lorrevia.com.UCS.Json
{
    /// <summary>
    /// One owner (contract) of the monitoring service.
    /// </summary>
    [DataContract()]
    public class JsonOwner : JsonBase
    {
        public static JsonOwner GetObject(string inJsonString)
        {
            return Deserialize<JsonOwner>(inJsonString);
        }

        public override string GetJsonString()
        {
            return Serialize<JsonOwner>(this);
        }

        [DataMember()]
        public string OwnerID { get; set; }

        [DataMember()]
        public string OwnerCD { get; set; }

        [DataMember()]
        public string OwnerName { get; set; }
    }
}
