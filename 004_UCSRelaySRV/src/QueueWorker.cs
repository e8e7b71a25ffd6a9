/*
 * Polls a REST messaging service for one owner's new messages and relays them to a configured
 * external command, then records how far it got. ExecQueue stamps the run time and queue instance.
 * doWorkerThread then fetches pages through doGetMessage, whose start position comes from
 * doSetArguments and saved owner state, and can optionally merge mail and phone notification
 * results into each message. doCall hands the messages to the command in one of three ways: one
 * run per message, a single run on the first message in compress mode, or a JSON file passed by
 * path. It then stores the last relayed message's create time, sequence and ID. The owner's
 * instance state is saved at the end of each pass that gets past fetching, so the next pass
 * resumes after that message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;
using lorrevia.com.UCS.Json;
using lorrevia.com.UCS.Rest;
using lorrevia.com.UCS.Relay.Common;

namespace UCSRelaySRV
{
    /// <summary>
    /// One queue instance is processed per ExecQueue call, and m_Now and m_QueueInstance are
    /// overwritten on each call, so overlapping calls on the same worker object would share these
    /// fields.
    /// </summary>
    public class QueueWorker : NTServiceQueueWorker
    {
        /// <summary>
        /// Outcome of one command run. Success_NotRelay means the exit code was accepted but
        /// flagged NotRelay: doCall still advances the saved message position, but only Success
        /// updates LastRelayTimeNumber.
        /// </summary>
        private enum CallProcessResultCode : int
        {
            Success = 0,
            Success_NotRelay = 1,
            Error = 2
        }
        #region フィールド
        /// <summary>
        /// Time of the current pass, taken once in ExecQueue so the first-run cursor, the catch-up
        /// limit, the relay time number and LastTime all use the same instant.
        /// </summary>
        private UTCDateTime m_Now;
        /// <summary>
        /// Queue being processed in this pass; every helper reads owner settings, service settings
        /// and logging through it.
        /// </summary>
        private QueueInstance m_QueueInstance;
        #endregion
        #region 定数の定義
        #region 引数
        /// <summary>
        /// Query argument names for the message GET; Count caps page size, and either LastID or the
        /// CreateTime and CreateSequence pair says where the page begins.
        /// </summary>
        private const string c_Arg_Select = "Select";
        private const string c_Arg_Custom = "Custom";
        private const string c_Arg_Count = "Count";
        private const string c_Arg_CreateTime = "CreateTime";
        private const string c_Arg_CreateSequence = "CreateSequence";
        private const string c_Arg_LastID = "LastID";
        #endregion
        #endregion
        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inService1"></param>
        public QueueWorker(Service1 inService1) : base(inService1) { }
        #endregion
        #region NTServiceQueueWorker メンバ
        /// <summary>
        /// NTServiceQueueWorkerの実行
        /// </summary>
        /// <param name="inNTServiceQueueInstance"></param>
        public override void ExecQueue(NTServiceQueueInstance inNTServiceQueueInstance)
        {
            // Both fields must be set before doWorkerThread runs, because every helper reads them.
            this.m_Now = UTCDateTime.NowDateTime;
            this.m_QueueInstance = (QueueInstance)inNTServiceQueueInstance;
            doWorkerThread();
        }
        #endregion
        #region サーバ処理
        /// <summary>
        /// 処理
        /// </summary>
        private void doWorkerThread()
        {
            // Exceptions from fetching, notification checks or saving end up here; an exception
            // inside doCall is caught there instead and aborts the service.
            try
            {
                int intGetCount;
                JsonMessage[] jsonMessages;
                // RESTの取得
                if (doGetMessage(out intGetCount, out jsonMessages) == false) return;
                // 中継処理の実行
                if (0 < intGetCount)
                {
                    // 中継
                    doCall(intGetCount, jsonMessages);
                }
                // 終了処理
                m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastTime = this.m_Now;
                // Saving persists LastTime together with the message position written by
                // doSetArguments and doCall; it is skipped when doGetMessage returns false, for
                // example after the owner was disabled or a stop was requested during notification
                // checks.
                m_QueueInstance.INIOwnerSetting.INIOwnerInstance.Save();
                // A successful pass after a failed one logs message 4000 once and clears the flag,
                // so recovery is reported only on that transition.
                if (m_QueueInstance.LastException)
                {
                    m_QueueInstance.WriteInformationMessage(4000);
                    m_QueueInstance.LastException = false;
                }
            }
            catch (Exception ex)
            {
                // Only the first exception in a run of failures is logged; later ones just keep
                // LastException set, so a lasting outage produces one entry.
                if (m_QueueInstance.LastException == false)
                {
                    // UseExceptionMessage chooses whether that first failure is logged as error
                    // 9998 or warning 9997; both carry the same exception text.
                    if (m_QueueInstance.Service1.INIRelaySRV.UseExceptionMessage)
                    {
                        m_QueueInstance.WriteErrorMessage(9998, UserException.GetExceptionMessage(ex));
                    }
                    else
                    {
                        m_QueueInstance.WriteWarningMessage(9997, UserException.GetExceptionMessage(ex));
                    }
                }
                m_QueueInstance.LastException = true;
            }
        }
        #endregion
        #region メッセージの取得
        /// <summary>
        /// メッセージ取得
        /// </summary>
        /// <param name="outGetCount"></param>
        /// <param name="outJsonMessages"></param>
        /// <returns></returns>
        private bool doGetMessage(out int outGetCount, out JsonMessage[] outJsonMessages)
        {
            // outGetCount counts every message received, while the list can hold fewer in compress
            // mode; doWorkerThread relays only when the count is above zero.
            outGetCount = 0;
            List<JsonMessage> jsonMessageList = new List<JsonMessage>();
            // In compress mode this keeps the first message received in this pass, so the list
            // always begins with it.
            JsonMessage overLimitMessage = null;
            using (UCSRestClient ucsRestClient = m_QueueInstance.Service1.INIRelayENV.GetUCSRestClient())
            {
                // GET引数の定義
                Dictionary<string, string> arguments = new Dictionary<string, string>();
                // The first page's arguments come from saved owner state; later pages rebuild them
                // from the last message of the previous page.
                doSetArguments(arguments);
                // URIの設定
                string uriPath =
                    string.Format("/api/2014-11-23/{0}/{1}/{2}",
                        "Owners", m_QueueInstance.OwnerCD_URI, "Messages");
                // GET処理
                while (true)
                {
                    // A stop request ends paging with whatever has been collected; the method
                    // still returns true, so the partial list can go on to doCall.
                    if (m_QueueInstance.Service1.StopRequested) break;
                    UCSResultInfo resultRest = ucsRestClient.Get(uriPath, arguments);
                    if (resultRest.HttpStatus != HttpStatusCode.OK)
                    {
                        if (resultRest.HttpStatus == HttpStatusCode.BadRequest)
                        {
                            // Error HREST9202 on the message list logs warning 3200, disables this
                            // owner and saves that setting, then returns false so the pass ends
                            // without relaying or saving the instance state.
                            if (resultRest.BadRequest_ErrorCD == MessagingErrorCode.HREST9202)
                            {
                                m_QueueInstance.Service1.WriteWarningMessage(3200, m_QueueInstance.INIOwnerSetting.OwnerCD);
                                m_QueueInstance.INIOwnerSetting.Enable = false;
                                m_QueueInstance.INIOwnerSetting.Save();
                                outJsonMessages = new JsonMessage[0];
                                return false;
                            }
                        }
                        // Any other non-OK status is thrown and handled by doWorkerThread's catch.
                        throw resultRest.BRGRestException;
                    }
                    JsonMessages jsonMessages = JsonMessages.GetObject(resultRest.Content);
                    // An empty page ends paging even when the previous page reported more.
                    if (jsonMessages.Messages.Length == 0)
                        break;
                    outGetCount += jsonMessages.Messages.Length;
                    // Compress mode keeps only two entries: the first message and the last message
                    // of the latest page. Example with pages of 3 then 2: after page one the list
                    // is [m1, m3]; after page two it is cleared and rebuilt as [m1, m5]. A
                    // one-message first page gives just [m1].
                    if (m_QueueInstance.INIOwnerSetting.RelayType == INIOwnerSetting.RelayTypeCode.BatchMessages_Compress)
                    {
                        if (overLimitMessage == null)
                        {
                            overLimitMessage = jsonMessages.Messages[0];
                            jsonMessageList.Add(overLimitMessage);
                            if (jsonMessages.Messages.Length > 1)
                            {
                                jsonMessageList.Add(jsonMessages.Messages[jsonMessages.Messages.Length - 1]);
                            }
                        }
                        else
                        {
                            jsonMessageList.Clear();
                            jsonMessageList.Add(overLimitMessage);
                            jsonMessageList.Add(jsonMessages.Messages[jsonMessages.Messages.Length - 1]);
                        }
                    }
                    else
                        jsonMessageList.AddRange(jsonMessages.Messages);
                    // 取得回数の間だけ取得する
                    if (jsonMessages.hasNext == false || outGetCount >= m_QueueInstance.Service1.INIRelaySRV.BatchMaximumCount)
                        break;
                    // Reaching here means the server reported a next page and the batch cap is not
                    // yet met, so the arguments are rebuilt from scratch for the next request.
                    arguments.Clear();
                    arguments.Add(c_Arg_Select, ((int)m_QueueInstance.INIOwnerSetting.SelectType).ToString());
                    arguments.Add(c_Arg_Custom, m_QueueInstance.INIOwnerSetting.Custom.ToString());
                    // The next page asks for the room left in the batch, capped at
                    // GetMaximumCount. Example: BatchMaximumCount 1000 and GetMaximumCount 300
                    // give 300 after the first page, 300 after 600 messages and 100 after 900.
                    int getLimit = m_QueueInstance.Service1.INIRelaySRV.BatchMaximumCount - outGetCount;
                    if (getLimit > m_QueueInstance.Service1.INIRelaySRV.GetMaximumCount)
                        getLimit = m_QueueInstance.Service1.INIRelaySRV.GetMaximumCount;
                    arguments.Add(c_Arg_Count, getLimit.ToString());
                    // The next page starts after this page's last message: by its MessageID when
                    // UseAPI010800 is set, otherwise by its create time and the following create
                    // sequence.
                    JsonMessage lastMessage = jsonMessages.Messages[jsonMessages.Messages.Length - 1];
                    if (m_QueueInstance.Service1.INIRelaySRV.UseAPI010800)
                    {
                        arguments.Add(c_Arg_LastID, lastMessage.MessageID);
                    }
                    else
                    {
                        arguments.Add(c_Arg_CreateTime, JsonBase.GetTimeNumber(lastMessage.CreateTime_UTCDateTime).ToString());
                        arguments.Add(c_Arg_CreateSequence, (lastMessage.CreateSequence + 1).ToString());
                    }
                }
                // In compress mode the notification check below sees only the first and last
                // messages, because only they are in the list.
                outJsonMessages = jsonMessageList.ToArray();
                // 通知の確認
                if (m_QueueInstance.Service1.INIRelaySRV.UseNotificationCheck)
                {
                    // False here means a stop was requested during notification checks; the pass
                    // then ends without relaying.
                    if (doSetNotifications(ucsRestClient, outJsonMessages) == false) return false;
                }
            }
            return true;
        }
        /// <summary>
        /// メッセージ毎の通知の確認
        /// </summary>
        /// <param name="inUCSRestClient"></param>
        /// <param name="inJsonMessages"></param>
        /// <returns></returns>
        private bool doSetNotifications(UCSRestClient inUCSRestClient, JsonMessage[] inJsonMessages)
        {
            // Notifications are merged into each message in place, one message at a time; a stop
            // request aborts with false.
            foreach (JsonMessage jsonMessage in inJsonMessages)
            {
                if (m_QueueInstance.Service1.StopRequested) return false;
                if (doSetNotification(inUCSRestClient, jsonMessage) == false) return false;
            }
            return true;
        }
        /// <summary>
        /// メッセージの通知の確認
        /// </summary>
        /// <param name="inUCSRestClient"></param>
        /// <param name="inJsonMessage"></param>
        /// <returns></returns>
        private bool doSetNotification(UCSRestClient inUCSRestClient, JsonMessage inJsonMessage)
        {
            // Notifications for one message are read page by page, asking for 100 per request,
            // with Skip giving the offset.
            string uriPath =
                string.Format("/api/2014-11-23/{0}/{1}/{2}/{3}/{4}",
                    "Owners", m_QueueInstance.OwnerCD_URI, "Messages", inJsonMessage.MessageID, "Notifications");
            Dictionary<string, string> arguments = new Dictionary<string, string>();
            arguments.Add(c_Arg_Count, "100");
            // Skip is added here and overwritten on each loop, so the key exists before the
            // indexer assignment.
            arguments.Add("Skip", string.Empty);
            int skip = 0;
            // GET処理
            while (true)
            {
                if (m_QueueInstance.Service1.StopRequested) return false;
                arguments["Skip"] = skip.ToString();
                UCSResultInfo resultRest = inUCSRestClient.Get(uriPath, arguments);
                if (resultRest.HttpStatus != HttpStatusCode.OK)
                {
                    if (resultRest.HttpStatus == HttpStatusCode.BadRequest)
                    {
                        // HREST9202 or HREST9232 mean there is nothing to read for this message,
                        // which counts as success with the message left unchanged.
                        if (resultRest.BadRequest_ErrorCD == MessagingErrorCode.HREST9202
                         || resultRest.BadRequest_ErrorCD == MessagingErrorCode.HREST9232)
                        {
                            // リクエストオブジェクトが見つかりませんでした
                            // 通知を受け付けることを選択していない場合
                            return true;
                        }
                    }
                    throw resultRest.BRGRestException;
                }
                JsonMessageNotifications jsonNotifications = JsonMessageNotifications.GetObject(resultRest.Content);
                // Merging a page updates the message's mail and phone fields; it returns false
                // only on a stop request.
                if (doSetNotification(inJsonMessage, jsonNotifications) == false) return false;
                // メール・電話の通知が特定済みであれば、以降は確認不要なため終了する
                if (inJsonMessage.MailNotification == true && inJsonMessage.PhoneNotificationType == PhoneNotificationTypeCode.Accept) break;
                // Paging also ends once mail is set and the phone state is Accept, which the loop
                // treats as final for this message.
                if (jsonNotifications.hasNext == false) break;
                skip += 10;
            }
            return true;
        }
        /// <summary>
        /// メッセージの通知の確認
        /// </summary>
        /// <param name="inJsonMessage"></param>
        /// <param name="inJsonNotifications"></param>
        /// <returns></returns>
        private bool doSetNotification(JsonMessage inJsonMessage, JsonMessageNotifications inJsonNotifications)
        {
            // Merges one page of notifications into the message. Mail details come from the first
            // notification with mail set and are not overwritten after that.
            foreach (JsonMessageNotification jsonNotification in inJsonNotifications.MessageNotifications)
            {
                if (m_QueueInstance.Service1.StopRequested) return false;
                // メール通知
                if (jsonNotification.MailNotification == true && inJsonMessage.MailNotification == false)
                {
                    inJsonMessage.MailNotification = true;
                    inJsonMessage.MailNotificationID = jsonNotification.MailNotificationID;
                    inJsonMessage.MailNotificationCD = jsonNotification.MailNotificationCD;
                }
                // ConsideringToCall never changes the stored phone state.
                if (jsonNotification.PhoneNotificationType == PhoneNotificationTypeCode.ConsideringToCall)
                {
                    // 電話通知が発信を検討中
                    // 変更なし
                }
                else
                {
                    // 上記以外はすべて発信を検討中以上の存在
                    PhoneNotificationTypeCode newType;
                    // OnTheLine, CalledFailed and WaitCallBack are kept as they are; every other
                    // phone type is recorded as Accept.
                    if (jsonNotification.PhoneNotificationType == PhoneNotificationTypeCode.OnTheLine)
                    {
                        newType = PhoneNotificationTypeCode.OnTheLine;
                    }
                    else if (jsonNotification.PhoneNotificationType == PhoneNotificationTypeCode.CalledFailed)
                    {
                        newType = PhoneNotificationTypeCode.CalledFailed;
                    }
                    else if (jsonNotification.PhoneNotificationType == PhoneNotificationTypeCode.WaitCallBack)
                    {
                        // コールバック待ち
                        newType = PhoneNotificationTypeCode.WaitCallBack;
                    }
                    else
                        // 特定済み
                        newType = PhoneNotificationTypeCode.Accept;
                    // The phone fields move only to a type that compares greater than the current
                    // one, so a lower or equal type cannot replace the ID, code and incident
                    // already stored.
                    if (inJsonMessage.PhoneNotificationType < newType)
                    {
                        inJsonMessage.PhoneNotificationType = newType;
                        inJsonMessage.PhoneNotificationID = jsonNotification.PhoneNotificationID;
                        inJsonMessage.PhoneNotificationCD = jsonNotification.PhoneNotificationCD;
                        inJsonMessage.PhoneIncidentID = jsonNotification.PhoneIncidentID;
                    }
                }
                // 特定済みの場合とメールが存在すれば、以降は確認不要なため終了する
                if (inJsonMessage.MailNotification == true && inJsonMessage.PhoneNotificationType == PhoneNotificationTypeCode.Accept)
                    break;
            }
            return true;
        }
        /// <summary>
        /// GET引数の設定
        /// </summary>
        /// <param name="inArguments"></param>
        private void doSetArguments(Dictionary<string, string> inArguments)
        {
            // Builds the first page's arguments. In the first-run and catch-up cases it also
            // resets the saved position, so doCall and the final save continue from the chosen
            // time.
            inArguments.Add(c_Arg_Select, ((int)m_QueueInstance.INIOwnerSetting.SelectType).ToString());
            inArguments.Add(c_Arg_Custom, m_QueueInstance.INIOwnerSetting.Custom.ToString());
            // The first request asks for the smaller of GetMaximumCount and BatchMaximumCount.
            // Example: 300 and 1000 give Count 300; 2000 and 1000 give 1000.
            if (m_QueueInstance.Service1.INIRelaySRV.GetMaximumCount > m_QueueInstance.Service1.INIRelaySRV.BatchMaximumCount)
            {
                inArguments.Add(c_Arg_Count, m_QueueInstance.Service1.INIRelaySRV.BatchMaximumCount.ToString());
            }
            else
            {
                inArguments.Add(c_Arg_Count, m_QueueInstance.Service1.INIRelaySRV.GetMaximumCount.ToString());
            }
            // With no owner instance file yet, relaying starts at the time of this pass, so
            // messages created before that are not requested.
            if (m_QueueInstance.INIOwnerSetting.INIOwnerInstance.INIFile.INIAttribute.Exists == false)
            {
                // 初回処理 起動時刻がレコード時刻値
                inArguments.Add(c_Arg_CreateTime, JsonBase.GetTimeNumber(this.m_Now).ToString());
                m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastMessageCreateTime = this.m_Now;
                // Sequence -1 marks that no message has been relayed since this start time, so a
                // later pass sends CreateTime alone.
                m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastMessageCreateSequence = -1;    // 非存在
                m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastMessageID = string.Empty;
                return;
            }
            // 再起動時 LastIntervalMaximumMinutes分Negativeした時刻との加算をする
            if (m_QueueInstance.Service1.INIRelaySRV.LastIntervalMaximumMinutes != -1)
            {
                // When LastIntervalMaximumMinutes is not -1, a LastTime older than now minus that
                // many minutes moves the start forward. Example: 60 minutes at 10:00 with LastTime
                // 08:30 gives an earliest time of 09:00, and the query starts there instead of at
                // the saved position.
                UTCDateTime earliestTime = new UTCDateTime(
                    this.m_Now.DateTime.AddMinutes(m_QueueInstance.Service1.INIRelaySRV.LastIntervalMaximumMinutes * -1));
                if (m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastTime.DateTime < earliestTime.DateTime)
                {
                    // 再起動時 
                    inArguments.Add(c_Arg_CreateTime, JsonBase.GetTimeNumber(earliestTime).ToString());
                    m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastMessageCreateTime = earliestTime;
                    m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastMessageCreateSequence = -1;    // 非存在
                    m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastMessageID = string.Empty;
                    return;
                }
            }
            // 通常の処理
            if (m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastMessageCreateSequence == -1)
            {
                // Sequence -1 means no message has been relayed since the saved start time, so
                // only CreateTime is sent.
                inArguments.Add(c_Arg_CreateTime, JsonBase.GetTimeNumber(m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastMessageCreateTime).ToString());
            }
            else
            {
                // Otherwise the query resumes after the saved message: by LastID with
                // UseAPI010800, else by its create time and the next sequence. Example: a saved
                // sequence of 7 sends CreateSequence 8.
                if (m_QueueInstance.Service1.INIRelaySRV.UseAPI010800)
                {
                    inArguments.Add(c_Arg_LastID, m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastMessageID);
                }
                else
                {
                    inArguments.Add(c_Arg_CreateTime, JsonBase.GetTimeNumber(m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastMessageCreateTime).ToString());
                    inArguments.Add(c_Arg_CreateSequence, (m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastMessageCreateSequence + 1).ToString());
                }
            }
        }
        #endregion
        #region 中継処理
        /// <summary>
        /// 中継処理
        /// </summary>
        /// <param name="inCount">取得数</param>
        /// <param name="inJsonMessages">呼び出しパラメータ</param>
        private void doCall(int inCount, JsonMessage[] inJsonMessages)
        {
            // Message 3100 logs the received count with thousands separators, for example 12345 as
            // 12,345; in compress mode this count can exceed the array length.
            m_QueueInstance.WriteInformationMessage(3100, inCount.ToString("#,##0"));
            // One time number per pass is shared by every command run, so all runs in the pass see
            // the same CurrentRelayTimeNumber.
            long nowNumber = JsonBase.GetTimeNumber(this.m_Now);
            try
            {
                FileInfo fileInfoCommand = new FileInfo(m_QueueInstance.INIOwnerSetting.CommandPath);
                // A missing command file logs error 8000 and disables the owner without relaying;
                // the saved message position is left unchanged.
                if (fileInfoCommand.Exists == false)
                {
                    m_QueueInstance.WriteErrorMessage(8000, m_QueueInstance.INIOwnerSetting.CommandPath);
                    m_QueueInstance.INIOwnerSetting.Enable = false;
                    return;
                }
                // Starts as Error, so a stop before the first call leaves neither the position nor
                // the relay time updated.
                CallProcessResultCode callResult = CallProcessResultCode.Error;
                JsonMessage lastMessage = null;
                if (m_QueueInstance.INIOwnerSetting.RelayType == INIOwnerSetting.RelayTypeCode.SingleMessage)
                {
                    // 単一呼び出し
                    foreach (JsonMessage jsonMessage in inJsonMessages)
                    {
                        // In single mode each message gets its own command run. The first Error
                        // stops the loop, and lastMessage then holds the last message that
                        // succeeded, so the saved position stops before the failed one.
                        if (m_QueueInstance.Service1.StopRequested) break;
                        callResult = doSimpleCall(nowNumber, fileInfoCommand, jsonMessage);
                        if (callResult == CallProcessResultCode.Error) break;
                        // 最終メッセージの更新
                        lastMessage = jsonMessage;
                    }
                }
                else if (m_QueueInstance.INIOwnerSetting.RelayType == INIOwnerSetting.RelayTypeCode.BatchMessages_Compress)
                {
                    // Compress mode runs the command once with the first message's fields, but on
                    // success advances the position to the last message in the list, covering
                    // everything received.
                    callResult = doSimpleCall(nowNumber, fileInfoCommand, inJsonMessages[0]);
                    if (callResult != CallProcessResultCode.Error)
                    {
                        // 最終メッセージの更新
                        lastMessage = inJsonMessages[inJsonMessages.Length - 1];
                    }
                }
                else
                {
                    // バッチ呼び出し
                    callResult = doBatchCall(nowNumber, fileInfoCommand, inJsonMessages);
                    // Batch mode passes all messages through one file; any non-Error result moves
                    // the position to the last of them.
                    if (callResult != CallProcessResultCode.Error)
                    {
                        // 最終メッセージの更新
                        lastMessage = inJsonMessages[inJsonMessages.Length - 1];
                    }
                }
                // The saved position is the resume point that doSetArguments reads in later
                // passes.
                if (lastMessage != null)
                {
                    m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastMessageCreateTime = lastMessage.CreateTime_UTCDateTime;
                    m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastMessageCreateSequence = lastMessage.CreateSequence;
                    m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastMessageID = lastMessage.MessageID;
                }
                // 前回中継時間の更新
                if (callResult == CallProcessResultCode.Success)
                    m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastRelayTimeNumber = nowNumber;
            }
            catch (Exception ex)
            {
                // Any exception here, including one from creating the relay file, logs error 9999
                // and aborts the whole service rather than just this owner.
                m_QueueInstance.WriteErrorMessage(9999, UserException.GetExceptionMessage(ex));
                m_QueueInstance.Service1.AbortMyService();
                return;
            }
        }
        /// <summary>
        /// 単一メッセージの中継呼出
        /// </summary>
        /// <param name="inNowNumber"></param>
        /// <param name="inCommandFileInfo"></param>
        /// <param name="inJsonMessage"></param>
        private CallProcessResultCode doSimpleCall(long inNowNumber, FileInfo inCommandFileInfo, JsonMessage inJsonMessage)
        {
            // Placeholders for one message; the owner's argument template is expanded against
            // them, so a template may use any of these names.
            Dictionary<string, string> _dict = new Dictionary<string, string>();
            _dict.Add("%OwnerCD%", m_QueueInstance.OwnerCD);
            _dict.Add("%CreateTime%", inJsonMessage.CreateTime_UTCDateTime.SaveDateTimeWithMillisec);
            _dict.Add("%CreateSequence%", inJsonMessage.CreateSequence.ToString());
            _dict.Add("%NodeID%", inJsonMessage.NodeID);
            _dict.Add("%InstanceID%", inJsonMessage.InstanceID);
            _dict.Add("%MessageType%", ((int)inJsonMessage.MessageType).ToString());
            _dict.Add("%OccurrenceReason%", ((int)inJsonMessage.OccurrenceReason).ToString());
            _dict.Add("%MailNotification%", inJsonMessage.MailNotification.ToString());
            _dict.Add("%PhoneNotificationType%", ((int)inJsonMessage.PhoneNotificationType).ToString());
            _dict.Add("%PhoneIncidentID%", inJsonMessage.PhoneIncidentID);
            _dict.Add("%MessageStatus%", ((int)inJsonMessage.MessageStatus).ToString());
            _dict.Add("%MonitorType%", ((int)inJsonMessage.MonitorType).ToString());
            _dict.Add("%OccurredTime%", inJsonMessage.OccurredTime_UTCDateTime.SaveDateTimeWithMillisec);
            _dict.Add("%MessageID%", inJsonMessage.MessageID);
            _dict.Add("%MessageCD%", inJsonMessage.MessageCD);
            _dict.Add("%Subject%", inJsonMessage.Subject);
            _dict.Add("%Body%", inJsonMessage.Body);
            // Body variants for quoting. D0 and S0 wrap the body in double or single quotes after
            // deleting that quote character, and D2 and S2 double that character instead. PS
            // applies PowerShell backtick escaping. Example: say "hi" becomes "say hi" for D0 and
            // "say ""hi""" for D2.
            _dict.Add("%Body_D0%", "\"" + inJsonMessage.Body.Replace("\"", string.Empty) + "\"");
            _dict.Add("%Body_D2%", "\"" + inJsonMessage.Body.Replace("\"", "\"\"") + "\"");
            _dict.Add("%Body_S0%", "\'" + inJsonMessage.Body.Replace("\'", string.Empty) + "\'");
            _dict.Add("%Body_S2%", "\'" + inJsonMessage.Body.Replace("\'", "\'\'") + "\'");
            _dict.Add("%Body_PS%", "\"" + doPowerShellString(inJsonMessage.Body) + "\"");
            // The relay time placeholders are added after the message fields. The %NodeCD% lookup
            // that follows runs only when the expanded arguments still contain that token, so
            // GetNodeCD is called only for templates that use it.
            doAddCommonReplace(inNowNumber, _dict);
            // 引数展開
            string rArgument = ConvertMethod.StringReplace(m_QueueInstance.INIOwnerSetting.CommandArguments, _dict, true);
            // NodeCDの置換
            if (ConvertMethod.StringIndex(rArgument, "%NodeCD%", true) >= 0)
            {
                // 取得
                rArgument = ConvertMethod.StringReplace(rArgument, "%NodeCD%", m_QueueInstance.GetNodeCD(inJsonMessage.NodeID), true);
            }
            // コール処理
            return doCallProcess(inCommandFileInfo, rArgument);
        }
        /// <summary>
        /// PowerShell用置換変換
        /// </summary>
        private Dictionary<string, string> m_PowerShellDictionary = null;
        /// <summary>
        /// Built on first use and then reused for every PowerShell escape done by this worker
        /// object.
        /// </summary>
        private Dictionary<string, string> PowerShellDictionary
        {
            get
            {
                if (m_PowerShellDictionary == null)
                {
                    Dictionary<string, string> _dict = new Dictionary<string, string>();
                    // Each entry maps a character to its PowerShell backtick escape, for example $
                    // to `$ and a newline to `n.
                    _dict.Add("`", "``");
                    _dict.Add("$", "`$");
                    _dict.Add(",", "`,");
                    _dict.Add("&", "`&");
                    _dict.Add(" ", "` ");
                    _dict.Add("\"", "`\"");
                    _dict.Add("\'", "`\'");
                    _dict.Add("\r", "`r");
                    _dict.Add("\n", "`n");
                    _dict.Add("\t", "`t");
                    _dict.Add("\0", "`0");
                    m_PowerShellDictionary = _dict;
                }
                return m_PowerShellDictionary;
            }
        }
        private string doPowerShellString(string inString)
        {
            return ConvertMethod.StringReplace(inString, this.PowerShellDictionary, false);
        }
        /// <summary>
        /// Adds the relay time placeholders, where LastRelayTimeNumber is the number stored by
        /// doCall after the last Success. Example: a saved number of 1000 and a current number of
        /// 61000 give an interval of 60000.
        /// </summary>
        private void doAddCommonReplace(long inNowNumber, Dictionary<string, string> inDictionary)
        {
            inDictionary.Add("%BeforeRelayTimeNumber%", m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastRelayTimeNumber.ToString());
            inDictionary.Add("%CurrentRelayTimeNumber%", inNowNumber.ToString());
            inDictionary.Add("%RelayIntervalMilliseconds%", (inNowNumber - m_QueueInstance.INIOwnerSetting.INIOwnerInstance.LastRelayTimeNumber).ToString());
        }
        /// <summary>
        /// 呼び出し処理
        /// </summary>
        /// <param name="inCommandFileInfo">コマンドファイルInfo</param>
        /// <param name="inArgument">引数</param>
        private CallProcessResultCode doCallProcess(FileInfo inCommandFileInfo, string inArgument)
        {
            // 実行
            try
            {
                using (ProcessRedirect Proc = new ProcessRedirect(true, true))
                {
                    // The working directory, file name, arguments and output encodings all come
                    // from the owner's settings; the same values are logged with the result.
                    string workingDirectory =
                        m_QueueInstance.INIOwnerSetting.GetWorkingDirectoryPath();
                    Proc.StartInfo.WorkingDirectory = workingDirectory;
                    Proc.StartInfo.FileName = inCommandFileInfo.FullName;
                    Proc.StartInfo.Arguments = inArgument;
                    Proc.StartInfo.StandardOutputEncoding = m_QueueInstance.INIOwnerSetting.RedirectEncoding_StandardOutput;
                    Proc.StartInfo.StandardErrorEncoding = m_QueueInstance.INIOwnerSetting.RedirectEncoding_StandardError;
                    // With UseCommandExclusive, the process is started inside a WaitMutex whose
                    // name is built from CommandExclusiveString, so owners configured with the
                    // same string use the same mutex name.
                    if (m_QueueInstance.INIOwnerSetting.UseCommandExclusive)
                    {
                        // 実行
                        using (WaitMutex mutex =
                            new WaitMutex(
                                "lorrevia.com.UCSReleaySRV." + m_QueueInstance.INIOwnerSetting.CommandExclusiveString))
                        {
                            Proc.Start();
                        }
                    }
                    else
                    {
                        // 実行
                        Proc.Start();
                    }
                    string consoleOutput;
                    bool outStandardErrorOutput;
                    CallProcessResultCode resultCode =
                        doCheckReturnCode(Proc, out consoleOutput, out outStandardErrorOutput);
                    // Success logs 3110 and Success_NotRelay logs 3120, each with the command,
                    // directory, arguments, exit code and console output.
                    if (resultCode == CallProcessResultCode.Success)
                    {
                        m_QueueInstance.WriteInformationMessage(3110,
                            inCommandFileInfo.FullName, workingDirectory, inArgument, Proc.ExitCode.ToString(), consoleOutput);
                    }
                    else if (resultCode == CallProcessResultCode.Success_NotRelay)
                    {
                        // 正常終了だがコンソール中継失敗
                        m_QueueInstance.WriteInformationMessage(3120,
                            inCommandFileInfo.FullName, workingDirectory, inArgument, Proc.ExitCode.ToString(), consoleOutput);
                    }
                    else
                    {
                        // Failures log 8210 when standard error had text and 8200 otherwise, then
                        // disable the owner.
                        if (outStandardErrorOutput)
                        {
                            m_QueueInstance.WriteErrorMessage(8210,
                                inCommandFileInfo.FullName, workingDirectory, inArgument, Proc.ExitCode.ToString(), consoleOutput);
                        }
                        else
                        {
                            m_QueueInstance.WriteErrorMessage(8200,
                                inCommandFileInfo.FullName, workingDirectory, inArgument, Proc.ExitCode.ToString(), consoleOutput);
                        }
                        m_QueueInstance.INIOwnerSetting.Enable = false;
                    }
                    return resultCode;
                }
            }
            catch (Exception ex)
            {
                // An exception while starting or running the process logs 8100, disables the owner
                // and reports Error.
                m_QueueInstance.WriteErrorMessage(8100, UserException.GetExceptionMessage(ex));
                m_QueueInstance.INIOwnerSetting.Enable = false;
                return CallProcessResultCode.Error;
            }
        }
        /// <summary>
        /// 戻り値とコンソールメッセージの確認
        /// </summary>
        /// <param name="inProcessRedirect"></param>
        /// <returns></returns>
        private CallProcessResultCode doCheckReturnCode(
            ProcessRedirect inProcessRedirect, out string outConsoleOutput, out bool outStandardErrorOutput)
        {
            // コンソールメッセージの取得
            outConsoleOutput = doGetConsoleOutput(inProcessRedirect, out outStandardErrorOutput);
            // エラー出力チェック
            if (outStandardErrorOutput && m_QueueInstance.INIOwnerSetting.CheckStandardErrorOutput)
                return CallProcessResultCode.Error;
            // Standard error text overrides the exit code only when CheckStandardErrorOutput is
            // set. Otherwise the first AcceptReturnCodes entry matching the exit code decides, and
            // no match is Error. Example: entries 0 and 1, with NotRelay on 1, map exit 1 to
            // Success_NotRelay and exit 2 to Error.
            foreach (INIOwnerSetting_ReturnCode iniReturnCode in m_QueueInstance.INIOwnerSetting.AcceptReturnCodes)
            {
                if (inProcessRedirect.ExitCode == iniReturnCode.ReturnCode)
                {
                    if (iniReturnCode.NotRelay)
                        return CallProcessResultCode.Success_NotRelay;
                    else
                        return CallProcessResultCode.Success;
                }
            }
            return CallProcessResultCode.Error;
        }
        /// <summary>
        /// コンソールメッセージを取得
        /// </summary>
        /// <param name="inProcessRedirect"></param>
        /// <returns></returns>
        private string doGetConsoleOutput(ProcessRedirect inProcessRedirect, out bool outStandardErrorOutput)
        {
            // Builds labelled sections for standard output and standard error; any non-empty error
            // text sets the flag, even when the exit code would be accepted.
            outStandardErrorOutput = false;
            StringBuilder outString = new StringBuilder();
            try
            {
                if (string.IsNullOrEmpty(inProcessRedirect.StandardOutputMessage) == false)
                {
                    outString.Append(
                        string.Format("{0}【Standard Output】{0}{1}",
                            Environment.NewLine, inProcessRedirect.StandardOutputMessage));
                }
                if (string.IsNullOrEmpty(inProcessRedirect.StandardErrorMessage) == false)
                {
                    outStandardErrorOutput = true;
                    outString.Append(
                        string.Format("{0}【Standard Error】{0}{1}",
                            Environment.NewLine, inProcessRedirect.StandardErrorMessage));
                }
            }
            catch (Exception ex)
            {
                // An exception while reading the captured output is appended to the text instead
                // of thrown, so the exit code check still runs.
                outString.Append(
                    string.Format("{0}【Occurred Exception in Console Message Proc】{0}{1}",
                        Environment.NewLine, UserException.GetExceptionMessage(ex)));
            }
            return outString.ToString();
        }
        /// <summary>
        /// バッチメッセージの中継呼出
        /// </summary>
        /// <param name="inNowNumber"></param>
        /// <param name="inCommandFileInfo"></param>
        /// <param name="inJsonMessages"></param>
        private CallProcessResultCode doBatchCall(long inNowNumber, FileInfo inCommandFileInfo, JsonMessage[] inJsonMessages)
        {
            // Wraps every message with its NodeCD for the relay file; a stop request during the
            // lookups returns Error before any file is written.
            JsonRelayMessages jsonRelayMessages = new JsonRelayMessages();
            jsonRelayMessages.OwnerCD = m_QueueInstance.OwnerCD;
            jsonRelayMessages.RelayMessages = new JsonRelayMessage[inJsonMessages.Length];
            for (int ii = 0; ii < inJsonMessages.Length; ii++)
            {
                jsonRelayMessages.RelayMessages[ii] = new JsonRelayMessage(inJsonMessages[ii]);
                jsonRelayMessages.RelayMessages[ii].NodeCD =
                    m_QueueInstance.GetNodeCD(
                        jsonRelayMessages.RelayMessages[ii].NodeID);
                if (m_QueueInstance.Service1.StopRequested)
                    return CallProcessResultCode.Error;
            }
            // 出力ファイル名の生成
            string fileName = m_QueueInstance.Service1.INIRelaySRV.RelayFileName;
            // The file name template may contain %TIME% and %GUID%, replaced with the current time
            // and the value from GUID.GetGUID.
            fileName = fileName.Replace("%TIME%", UTCDateTime.NowDateTime.SaveDateTimeWithMillisec);
            fileName = fileName.Replace("%GUID%", GUID.GetGUID());
            string filePath = Path.Combine(m_QueueInstance.Service1.INIRelaySRV.RelayFolderPath, fileName);
            Encoding encoding;
            // The UTF8 setting writes UTF-8; any other value uses Encoding.Default.
            if (m_QueueInstance.INIOwnerSetting.RelayFileEncode == INIOwnerSetting.RelayFileEncoding.UTF8)
                encoding = Encoding.UTF8;
            else
                encoding = Encoding.Default;
            // コマンドファイルを開く
            using (lorrevia.com.Bridge.Common.TextWriter writeFile = new lorrevia.com.Bridge.Common.TextWriter(filePath, FileShare.ReadWrite, System.IO.FileMode.CreateNew, encoding))
            {
                // CreateNew makes opening fail when the file already exists; that exception
                // reaches doCall's catch, which aborts the service.
                writeFile.Write(jsonRelayMessages.GetJsonString());
            }
            // The command receives the file's full path through %RelayFile%, along with the relay
            // time placeholders.
            Dictionary<string, string> _dict = new Dictionary<string, string>();
            _dict.Add("%RelayFile%", filePath);
            doAddCommonReplace(inNowNumber, _dict);
            // 引数展開
            string rArgument = ConvertMethod.StringReplace(m_QueueInstance.INIOwnerSetting.CommandArguments, _dict, true);

            // コール処理
            CallProcessResultCode resultCode = doCallProcess(inCommandFileInfo, rArgument);
            // With RemoveRelayFile the file is deleted after the command returns, whatever the
            // result; a failed delete only logs warning 9996 and does not change the returned
            // result.
            if (m_QueueInstance.Service1.INIRelaySRV.RemoveRelayFile && File.Exists(filePath))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch (Exception ex)
                {
                    m_QueueInstance.WriteWarningMessage(9996, UserException.GetExceptionMessage(ex));
                }
            }
            return resultCode;
        }
        #endregion
    }
}
