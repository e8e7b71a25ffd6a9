// Stand-in for the UCS monitoring API server (not the real server): the data file it serves.
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using lorrevia.com.Bridge.Json;
using lorrevia.com.UCS.Json;

namespace UCSAPIServer
{
    /// <summary>
    /// The whole data file: the access keys the server accepts and its owners.
    /// </summary>
    [DataContract()]
    public class StubData
    {
        [DataMember()]
        public StubAccessKey[] AccessKeys { get; set; }

        [DataMember()]
        public StubOwner[] Owners { get; set; }

        public static StubData Read(string inFilePath)
        {
            return JsonBase.Deserialize<StubData>(File.ReadAllText(inFilePath));
        }
    }

    [DataContract()]
    public class StubAccessKey
    {
        [DataMember()]
        public string AccessID { get; set; }

        [DataMember()]
        public string Secret { get; set; }
    }

    /// <summary>
    /// An owner with its nodes, its messages and the notifications sent for them; an owner that
    /// does not accept notifications answers E9232 to a notification request.
    /// </summary>
    [DataContract()]
    public class StubOwner
    {
        [DataMember()]
        public string OwnerID { get; set; }

        [DataMember()]
        public string OwnerCD { get; set; }

        [DataMember()]
        public string OwnerName { get; set; }

        [DataMember()]
        public bool AcceptNotifications { get; set; }

        [DataMember()]
        public JsonNode[] Nodes { get; set; }

        [DataMember()]
        public JsonMessage[] Messages { get; set; }

        [DataMember()]
        public StubNotification[] Notifications { get; set; }
    }

    [DataContract()]
    public class StubNotification
    {
        [DataMember()]
        public string MessageID { get; set; }

        [DataMember()]
        public JsonMessageNotification Notification { get; set; }
    }
}
