using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using lorrevia.com.UCS.Json;
using lorrevia.com.UCS.Relay.Common;
using lorrevia.com.UCS.Relay.Resource;
using UCSAPIServer;
using UCSRelaySRV;

namespace UCSRelay.Tests
{
    /// <summary>
    /// The relay service's classes against the stand-in server, with a command that records its
    /// arguments one per line ("---" before each run), exits with the number after an argument
    /// "EXIT=" and writes to standard error for an argument "STDERR".
    /// </summary>
    public sealed class RelayHarness : IDisposable
    {
        private static int s_Count;

        public StubServer Server { get; private set; }
        public TestFolder Folder { get; private set; }
        public string CommandPath { get; private set; }
        public string RecordPath { get; private set; }
        public Service1 Service1 { get; private set; }

        public RelayHarness(params string[] inServiceSettings)
        {
            Assert_Home();
            Server = new StubServer();
            Folder = new TestFolder();
            RecordPath = Path.Combine(Folder.Path, "record.txt");
            CommandPath = Folder.File("relay.sh", "#!/bin/sh\necho --- >> '" + RecordPath + "'\nfor a in \"$@\"; do echo \"$a\" >> '" + RecordPath + "'\n"
                + "case \"$a\" in EXIT=*) code=${a#EXIT=};; STDERR) echo problem >&2;; esac; done\necho done\nexit ${code:-0}\n");
            Process.Start("chmod", "+x \"" + CommandPath + "\"").WaitForExit();
            INIRelayENV _ENV = INIRelayENV.GetInstance();
            _ENV.FQDN = "127.0.0.1";
            _ENV.Port = Server.Port;
            _ENV.AccessID = StubServer.c_AccessID;
            _ENV.SecretAccessKey = StubServer.c_Secret;
            _ENV.Save();
            List<string> _Settings = new List<string>(inServiceSettings);
            _Settings.Add("RelayFolderPath=" + Folder.Path);
            TestEnvironment.WriteRelaySettings(_Settings.ToArray());
            Service1 = new Service1("UCS", new UCSRelayResource("UCSRelaySRV"));
        }

        private static void Assert_Home()
        {
            if (TestEnvironment.Home == null) { throw new InvalidOperationException(); }
        }

        /// <summary>
        /// A unique owner code, known to the stand-in server unless inOnServer is false, with an
        /// owner file that runs the recording command with the arguments.
        /// </summary>
        public INIOwnerSetting AddOwner(string inArguments, INIOwnerSetting.RelayTypeCode inRelayType, bool inOnServer)
        {
            string _OwnerCD = "T" + (++s_Count) + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            if (inOnServer)
            {
                StubOwner _Owner = Server.AddOwner(_OwnerCD);
                _Owner.Nodes = new JsonNode[] { new JsonNode { NodeID = "N1", NodeCD = "WEB01" } };
                Server.Save();
            }
            INIOwnerSetting _Setting = new INIOwnerSetting(_OwnerCD);
            _Setting.SelectType = INIOwnerSetting.SelectTypeCode.AllMessages;
            _Setting.RelayType = inRelayType;
            _Setting.CommandPath = CommandPath;
            _Setting.CommandArguments = inArguments;
            _Setting.AcceptReturnCodeString = "0";
            _Setting.NotRelayReturnCodeString = "1";
            _Setting.Save();
            return new INIOwnerSetting(_OwnerCD);
        }

        /// <summary>
        /// Adds messages created now, each body with MonitorType 900 (custom) when it starts with
        /// "custom"; returns their IDs.
        /// </summary>
        public string[] AddMessages(string inOwnerCD, params string[] inBodies)
        {
            StubOwner _Owner = Server.Owners.Find(o => o.OwnerCD == inOwnerCD);
            long _Now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds + 1;
            List<JsonMessage> _Messages = new List<JsonMessage>(_Owner.Messages);
            string[] _IDs = new string[inBodies.Length];
            for (int _i = 0; _i < inBodies.Length; _i++)
            {
                _IDs[_i] = inOwnerCD + "-" + _Now + "-" + _i;
                _Messages.Add(new JsonMessage { MessageID = _IDs[_i], CreateTime = _Now, CreateSequence = _i, OccurredTime = _Now, NodeID = "N1",
                    MessageType = 3, MonitorType = inBodies[_i].StartsWith("custom") ? 900 : 1, MessageCD = "0070-010-B", Subject = "S", Body = inBodies[_i] });
            }
            _Owner.Messages = _Messages.ToArray();
            Server.Save();
            return _IDs;
        }

        /// <summary>
        /// One relay pass of the owner, as a worker thread of the service runs it.
        /// </summary>
        public void RunPass(INIOwnerSetting inOwner)
        {
            new QueueWorker(Service1).ExecQueue(new QueueInstance(Service1, inOwner));
        }

        /// <summary>
        /// The arguments of each command run so far.
        /// </summary>
        public List<List<string>> Runs
        {
            get
            {
                List<List<string>> _Runs = new List<List<string>>();
                if (File.Exists(RecordPath))
                {
                    foreach (string _Line in File.ReadAllLines(RecordPath))
                    {
                        if (_Line == "---") { _Runs.Add(new List<string>()); }
                        else { _Runs[_Runs.Count - 1].Add(_Line); }
                    }
                }
                return _Runs;
            }
        }

        /// <summary>
        /// The message codes the service logged for the owner, oldest first.
        /// </summary>
        public List<long> LoggedCodes(string inOwnerCD)
        {
            List<long> _Codes = new List<long>();
            using (EventLog _Log = new EventLog("Application"))
            {
                foreach (EventLogEntry _Entry in _Log.Entries)
                {
                    if (_Entry.Source == Service1.ServiceName && _Entry.Message.Contains(inOwnerCD))
                    {
                        _Codes.Add(_Entry.InstanceId);
                    }
                }
            }
            return _Codes;
        }

        public void Dispose()
        {
            Server.Dispose();
            Folder.Dispose();
        }
    }
}
