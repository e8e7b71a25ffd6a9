/*
 * Runs the UCS API server on a free loopback port against a temporary JSON data file. Tests add
 * owners with AddOwner, or change Owners and then call Save, which rewrites the whole file with
 * the owners and one access key built from the fixed credentials. Dispose stops the server and
 * deletes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using lorrevia.com.Bridge.Json;
using lorrevia.com.UCS.Json;
using UCSAPIServer;

namespace UCSRelay.Tests
{
    /// <summary>
    /// The stand-in UCS API server on a free loopback port, serving a data file the test fills.
    /// </summary>
    public sealed class StubServer : IDisposable
    {
        public const string c_AccessID = "OWNER0\\relay";
        public const string c_Secret = "relay-secret";

        private readonly UCSAPIServer.UCSAPIServer m_Server;
        /// <summary>
        /// The GUID in the name gives each instance its own data file.
        /// </summary>
        private readonly string m_DataFilePath = Path.Combine(Path.GetTempPath(), "ucsrelay-stub-" + Guid.NewGuid().ToString("N") + ".json");

        public int Port { get; private set; }
        public List<StubOwner> Owners { get; private set; }

        public StubServer()
        {
            Owners = new List<StubOwner>();
            // Written before the server starts so the data file already exists, with no owners.
            Save();
            // Binding port 0 lets the system choose a free port; the listener is stopped so the
            // server can bind that port.
            TcpListener _Listener = new TcpListener(IPAddress.Loopback, 0);
            _Listener.Start();
            Port = ((IPEndPoint)_Listener.LocalEndpoint).Port;
            _Listener.Stop();
            m_Server = new UCSAPIServer.UCSAPIServer(Port, m_DataFilePath);
        }

        public StubOwner AddOwner(string inOwnerCD)
        {
            // For A01 this gives ID-A01 and "A01 Inc.", with empty arrays rather than null for the
            // lists.
            StubOwner _Owner = new StubOwner { OwnerID = "ID-" + inOwnerCD, OwnerCD = inOwnerCD, OwnerName = inOwnerCD + " Inc.", AcceptNotifications = true,
                Nodes = new JsonNode[0], Messages = new JsonMessage[0], Notifications = new StubNotification[0] };
            Owners.Add(_Owner);
            Save();
            return _Owner;
        }

        /// <summary>
        /// Writes the data file; the server reads it again on its next request.
        /// </summary>
        public void Save()
        {
            StubData _Data = new StubData { AccessKeys = new StubAccessKey[] { new StubAccessKey { AccessID = c_AccessID, Secret = c_Secret } }, Owners = Owners.ToArray() };
            File.WriteAllText(m_DataFilePath, JsonBase.Serialize(_Data));
        }

        public void Dispose()
        {
            m_Server.Dispose();
            File.Delete(m_DataFilePath);
        }
    }
}
