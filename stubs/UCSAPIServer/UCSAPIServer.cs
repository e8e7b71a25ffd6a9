// Stand-in for the UCS monitoring API server (not the real server). It serves the few GET calls
// the relay programs make, from a JSON data file (StubData) that is read again on every request,
// listening on 127.0.0.1 only. Start: mono UCSAPIServer.exe PORT DATAFILE [SECONDS]; it stops by
// itself after SECONDS (600 when not given).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;
using lorrevia.com.Bridge.Rest;
using lorrevia.com.UCS.Json;
using lorrevia.com.UCS.Relay.Common;

namespace UCSAPIServer
{
    public class UCSAPIServer : IDisposable
    {
        private const string c_Root = "/api/2014-11-23/Owners";

        private const int c_Select_UnconfirmedError = (int)INIOwnerSetting.SelectTypeCode.UnconfirmedError;
        private const int c_Select_NotNormalMessage = (int)INIOwnerSetting.SelectTypeCode.NotNormalMessage;
        private const int c_Select_AllErrorMessages = (int)INIOwnerSetting.SelectTypeCode.AllErrorMessages;

        // MessageType, MessageStatus and MonitorType values, as JsonMessage describes them.
        private const int c_MessageType_Information = 1;
        private const int c_MessageType_Error = 3;
        private const int c_MessageStatus_Unconfirmed = 0;
        private const int c_MonitorType_Custom = 900;

        private readonly HttpListener m_Listener = new HttpListener();
        private readonly string m_DataFilePath;
        private readonly Thread m_Thread;

        public static int Main(string[] inArgs)
        {
            if (inArgs.Length < 2)
            {
                Console.WriteLine("usage: UCSAPIServer.exe PORT DATAFILE [SECONDS]");
                return 2;
            }
            int _Seconds = inArgs.Length > 2 ? int.Parse(inArgs[2]) : 600;
            using (new UCSAPIServer(int.Parse(inArgs[0]), inArgs[1]))
            {
                Console.WriteLine("UCS API stand-in on http://127.0.0.1:" + inArgs[0] + "/ for " + _Seconds + " s");
                Thread.Sleep(_Seconds * 1000);
            }
            return 0;
        }

        public UCSAPIServer(int inPort, string inDataFilePath)
        {
            m_DataFilePath = inDataFilePath;
            m_Listener.Prefixes.Add("http://127.0.0.1:" + inPort + "/");
            m_Listener.Start();
            m_Thread = new Thread(doListen) { IsBackground = true };
            m_Thread.Start();
        }

        public void Dispose()
        {
            m_Listener.Close();
        }

        private void doListen()
        {
            while (true)
            {
                HttpListenerContext _Context;
                try
                {
                    _Context = m_Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    doAnswer(_Context);
                }
                catch (Exception ex)
                {
                    doWrite(_Context, HttpStatusCode.InternalServerError, ex.ToString());
                }
            }
        }

        private void doAnswer(HttpListenerContext inContext)
        {
            StubData _Data = StubData.Read(m_DataFilePath);
            if (!doCheckAuth(inContext.Request, _Data))
            {
                doWrite(inContext, HttpStatusCode.Unauthorized, "Unauthorized");
                return;
            }
            string _Path = inContext.Request.Url.AbsolutePath;
            NameValueCollection _Query = inContext.Request.QueryString;
            if (inContext.Request.HttpMethod != "GET" || !_Path.StartsWith(c_Root))
            {
                doWrite(inContext, HttpStatusCode.NotFound, "Not Found");
                return;
            }
            string[] _Parts = _Path.Substring(c_Root.Length).Trim('/').Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (_Parts.Length == 0)
            {
                List<JsonOwner> _Owners = new List<JsonOwner>();
                foreach (StubOwner _Owner in _Data.Owners)
                {
                    _Owners.Add(new JsonOwner { OwnerID = _Owner.OwnerID, OwnerCD = _Owner.OwnerCD, OwnerName = _Owner.OwnerName });
                }
                bool _HasNext;
                doWrite(inContext, new JsonOwners { Owners = doPage(_Owners, _Query, out _HasNext), hasNext = _HasNext });
                return;
            }
            StubOwner _Found = Array.Find(_Data.Owners, o => "cd@" + o.OwnerCD == Uri.UnescapeDataString(_Parts[0]));
            if (_Found == null)
            {
                doWrite(inContext, new JsonErrorInfo("E9202", _Parts[0], "The owner was not found."));
            }
            else if (_Parts.Length == 2 && _Parts[1] == "Nodes")
            {
                bool _HasNext;
                doWrite(inContext, new JsonNodes { Nodes = doPage(new List<JsonNode>(_Found.Nodes ?? new JsonNode[0]), _Query, out _HasNext), hasNext = _HasNext });
            }
            else if (_Parts.Length == 2 && _Parts[1] == "Messages")
            {
                doAnswerMessages(inContext, _Found, _Query);
            }
            else if (_Parts.Length == 4 && _Parts[1] == "Messages" && _Parts[3] == "Notifications")
            {
                doAnswerNotifications(inContext, _Found, _Parts[2], _Query);
            }
            else
            {
                doWrite(inContext, HttpStatusCode.NotFound, "Not Found");
            }
        }

        /// <summary>
        /// The owner's messages by CreateTime and CreateSequence, after the cursor: CreateTime
        /// (with CreateSequence) from that point on, or LastID strictly after that message. Select
        /// and Custom filter them; Count limits the page.
        /// </summary>
        private void doAnswerMessages(HttpListenerContext inContext, StubOwner inOwner, NameValueCollection inQuery)
        {
            List<JsonMessage> _Messages = new List<JsonMessage>(inOwner.Messages ?? new JsonMessage[0]);
            _Messages.Sort((x, y) => x.CreateTime != y.CreateTime ? x.CreateTime.CompareTo(y.CreateTime) : x.CreateSequence.CompareTo(y.CreateSequence));
            int _Start = 0;
            if (inQuery["LastID"] != null)
            {
                _Start = _Messages.FindIndex(m => m.MessageID == inQuery["LastID"]) + 1;
                if (_Start == 0)
                {
                    doWrite(inContext, new JsonErrorInfo("E9202", inQuery["LastID"], "The message was not found."));
                    return;
                }
            }
            else if (inQuery["CreateTime"] != null)
            {
                long _CreateTime = long.Parse(inQuery["CreateTime"]);
                int _CreateSequence = inQuery["CreateSequence"] != null ? int.Parse(inQuery["CreateSequence"]) : int.MinValue;
                _Start = _Messages.FindIndex(m => m.CreateTime > _CreateTime || (m.CreateTime == _CreateTime && m.CreateSequence >= _CreateSequence));
                if (_Start < 0)
                {
                    _Start = _Messages.Count;
                }
            }
            int _Select = inQuery["Select"] != null ? int.Parse(inQuery["Select"]) : 0;
            bool _Custom = string.Equals(inQuery["Custom"], "True", StringComparison.OrdinalIgnoreCase);
            List<JsonMessage> _Selected = _Messages.GetRange(_Start, _Messages.Count - _Start).FindAll(m =>
                (_Custom || m.MonitorType != c_MonitorType_Custom)
                && (_Select == c_Select_UnconfirmedError ? m.MessageType == c_MessageType_Error && m.MessageStatus == c_MessageStatus_Unconfirmed
                    : _Select == c_Select_NotNormalMessage ? m.MessageType != c_MessageType_Information
                    : _Select == c_Select_AllErrorMessages ? m.MessageType == c_MessageType_Error
                    : true));
            bool _HasNext;
            doWrite(inContext, new JsonMessages { Messages = doPage(_Selected, inQuery, out _HasNext), hasNext = _HasNext });
        }

        private void doAnswerNotifications(HttpListenerContext inContext, StubOwner inOwner, string inMessageID, NameValueCollection inQuery)
        {
            if (!inOwner.AcceptNotifications)
            {
                doWrite(inContext, new JsonErrorInfo("E9232", inOwner.OwnerCD, "The owner does not take notifications."));
                return;
            }
            if (inOwner.Messages == null || !Array.Exists(inOwner.Messages, m => m.MessageID == inMessageID))
            {
                doWrite(inContext, new JsonErrorInfo("E9202", inMessageID, "The message was not found."));
                return;
            }
            List<JsonMessageNotification> _Notifications = new List<JsonMessageNotification>();
            foreach (StubNotification _Notification in inOwner.Notifications ?? new StubNotification[0])
            {
                if (_Notification.MessageID == inMessageID)
                {
                    _Notifications.Add(_Notification.Notification);
                }
            }
            bool _HasNext;
            doWrite(inContext, new JsonMessageNotifications { MessageNotifications = doPage(_Notifications, inQuery, out _HasNext), hasNext = _HasNext });
        }

        /// <summary>
        /// Skip (0 when not given) and Count (100 when not given) items of the list.
        /// </summary>
        private static T[] doPage<T>(List<T> inItems, NameValueCollection inQuery, out bool outHasNext)
        {
            int _Skip = string.IsNullOrEmpty(inQuery["Skip"]) ? 0 : Math.Min(int.Parse(inQuery["Skip"]), inItems.Count);
            int _Count = string.IsNullOrEmpty(inQuery["Count"]) ? 100 : int.Parse(inQuery["Count"]);
            int _Take = Math.Min(_Count, inItems.Count - _Skip);
            outHasNext = _Skip + _Take < inItems.Count;
            return inItems.GetRange(_Skip, _Take).ToArray();
        }

        /// <summary>
        /// The request must carry x-abm-date and an x-abm-auth made from it with one of the data
        /// file's access keys.
        /// </summary>
        private static bool doCheckAuth(HttpListenerRequest inRequest, StubData inData)
        {
            string _Date = inRequest.Headers["x-abm-date"];
            string _Auth = inRequest.Headers["x-abm-auth"];
            if (_Date == null || _Auth == null)
            {
                return false;
            }
            UTCDateTime _Time;
            try
            {
                _Time = UTCDateTime.Parse(_Date);
            }
            catch (UserException)
            {
                return false;
            }
            return Array.Exists(inData.AccessKeys ?? new StubAccessKey[0], k => RestCommon.GetAuthString(k.AccessID, k.Secret, _Time) == _Auth);
        }

        private static void doWrite(HttpListenerContext inContext, JsonErrorInfo inError)
        {
            doWrite(inContext, HttpStatusCode.BadRequest, inError.GetJsonString());
        }

        private static void doWrite(HttpListenerContext inContext, JsonBase inJson)
        {
            doWrite(inContext, HttpStatusCode.OK, inJson.GetJsonString());
        }

        private static void doWrite(HttpListenerContext inContext, HttpStatusCode inStatus, string inContent)
        {
            byte[] _Bytes = Encoding.UTF8.GetBytes(inContent);
            inContext.Response.StatusCode = (int)inStatus;
            inContext.Response.ContentType = "application/json; charset=utf-8";
            inContext.Response.ContentLength64 = _Bytes.Length;
            inContext.Response.OutputStream.Write(_Bytes, 0, _Bytes.Length);
            inContext.Response.Close();
        }
    }
}
