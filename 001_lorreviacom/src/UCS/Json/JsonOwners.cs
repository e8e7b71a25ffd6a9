using System.Runtime.Serialization;
using lorrevia.com.Bridge.Json;

namespace lorrevia.com.UCS.Json
{
    /// <summary>
    /// A page of owners.
    /// </summary>
    [DataContract()]
    public class JsonOwners : JsonBase
    {
        public static JsonOwners GetObject(string inJsonString)
        {
            return Deserialize<JsonOwners>(inJsonString);
        }

        public override string GetJsonString()
        {
            return Serialize<JsonOwners>(this);
        }

        [DataMember()]
        public JsonOwner[] Owners { get; set; }

        /// <summary>
        /// True when the server holds more after this page.
        /// </summary>
        [DataMember()]
        public bool hasNext { get; set; }
    }
}
