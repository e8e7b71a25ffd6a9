/*
 * Wraps one REST result and classifies its HTTP status when it is constructed. OK passes through,
 * and BadRequest parses the body into an error code, value, description and a list of error
 * entries. 401 and every other status throw. Callers read the status, content and error details,
 * test IsError/IsWarning by code prefix, and can build a UCSBadRequestException whose message
 * joins the entries' descriptions. The entry list is built lazily and cached on first access.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;
using lorrevia.com.Bridge.Rest;

namespace lorrevia.com.UCS.Rest
{
    /// <summary>
    /// UCS REST結果管理クラス
    /// </summary>
    public class UCSResultInfo
    {
        private BRGResultInfo m_BRGResultInfo;

        /// <summary>
        /// Parsed BadRequest body; assigned only when the status is BadRequest and parsing
        /// succeeds.
        /// </summary>
        private JsonErrorInfo m_JsonErrorInfo;

        private UCS.Common.BadRequest_ErrorCD m_BadRequest_ErrorCD;
        private string m_BadRequest_ErrorValue;
        private string m_BadRequest_Description;
        /// <summary>
        /// Cache for BadRequest_Errors; null until the first read.
        /// </summary>
        private BadRequest_Error[] m_BadRequest_Errors;



        /// <summary>
        /// Underlying transport result; HttpStatus and Content read straight through to it.
        /// </summary>
        public BRGResultInfo BRGResultInfo { get { return m_BRGResultInfo; } }

        /// <summary>
        /// UCS REST結果管理クラスインスタンスを初期化
        /// </summary>
        /// <param name="inUCSRestClient">REST発行クライアント</param>
        /// <param name="inBRGResultInfo">REST発行結果</param>
        internal UCSResultInfo(UCSRestClient inUCSRestClient, BRGResultInfo inBRGResultInfo)
        {
            m_BRGResultInfo = inBRGResultInfo;
            // Branching only on non-OK statuses leaves the BadRequest fields at their defaults for
            // an OK result.
            if (m_BRGResultInfo.HttpStatus != HttpStatusCode.OK)
            {
                // Http Status まとめて処理
                if (m_BRGResultInfo.HttpStatus == HttpStatusCode.BadRequest)
                {
                    try
                    {
                        // Status BadRequest BodyエラーメッセージのパースとフィールドにセットUCSレベルのBadRequestとして処理
                        m_JsonErrorInfo = JsonErrorInfo.GetObject(m_BRGResultInfo.Content);
                    }
                    catch
                    {
                        // Status BadRequest Bodyはエラーメッセージとして解析できない場合BRGRestExceptionへ（一応）
                        throw new BRGRestException(m_BRGResultInfo);
                    }
                    // Case-insensitive parse; an error code with no matching enum member becomes
                    // Z9999, the same rule BadRequest_Error applies to each entry.
                    if (!EnumMethod.TryParse(m_JsonErrorInfo.ErrorCD, true, out m_BadRequest_ErrorCD))
                    {
                        m_BadRequest_ErrorCD = UCS.Common.BadRequest_ErrorCD.Z9999;
                    }
                    m_BadRequest_ErrorValue = m_JsonErrorInfo.ErrorValue;
                    m_BadRequest_Description = m_JsonErrorInfo.ErrorDescription;
                    // 必要ならUCSBadRequestExceptionをスロー
                    if (inUCSRestClient.BadRequest2Throw)
                    {
                        // The fields above are set before this throw, so the exception's
                        // UCSResultInfo already carries the parsed code, value and description.
                        throw this.UCSBadRequestException;
                    }
                }
                else if (m_BRGResultInfo.HttpStatus == HttpStatusCode.Unauthorized)
                {
                    // A 401 gets its own exception type, which lets callers catch authentication
                    // failures separately from other statuses.
                    throw new UCSUnauthorizedException(m_BRGResultInfo);
                }
                else
                {
                    // Status BadRequest を除くすべてのStatus BRGRestExceptionへ（一応）
                    throw new BRGRestException(m_BRGResultInfo);
                }
            }
        }

        /// <summary>
        /// Each read builds a new exception whose message holds a fixed heading, the request URL
        /// and method, the status, and then EditDescriptions.
        /// </summary>
        public UCSBadRequestException UCSBadRequestException
        {
            get
            {
                StringBuilder iMsg = new StringBuilder();
                iMsg.Append("Rest API Http Status Error" + Environment.NewLine);
                iMsg.Append("URL : " + this.BRGResultInfo.RequestUri.ToString() + "(" + this.BRGResultInfo.RequestMethod.ToString() + ")" + Environment.NewLine);
                iMsg.Append("Http Status : " + this.BRGResultInfo.HttpStatus.ToString() + Environment.NewLine);
                iMsg.Append(this.EditDescriptions);
                return new UCSBadRequestException(iMsg.ToString(), this);
            }
        }

        /// <summary>
        /// Same as UCSBadRequestException but without the URL and method line.
        /// </summary>
        public UCSBadRequestException UCSBadRequestException_Simple
        {
            get
            {
                StringBuilder iMsg = new StringBuilder();
                iMsg.Append("Rest API Http Status Error" + Environment.NewLine);
                iMsg.Append("Http Status : " + this.BRGResultInfo.HttpStatus.ToString() + Environment.NewLine);
                iMsg.Append(this.EditDescriptions);
                return new UCSBadRequestException(iMsg.ToString(), this);
            }
        }

        /// <summary>
        /// Each read returns a new exception built from the underlying result alone, without the
        /// UCS error details.
        /// </summary>
        public BRGRestException BRGRestException
        {
            get
            {
                return new BRGRestException(m_BRGResultInfo);
            }
        }

        /// <summary>
        /// RESTから帰ってきたStatus Codeを取得する。
        /// </summary>
        public HttpStatusCode HttpStatus
        {
            get
            {
                return m_BRGResultInfo.HttpStatus;
            }
        }

        public string Content
        {
            get
            {
                return m_BRGResultInfo.Content;
            }
        }

        public UCS.Common.BadRequest_ErrorCD BadRequest_ErrorCD
        {
            get
            {
                return this.m_BadRequest_ErrorCD;
            }
        }

        public string BadRequest_ErrorValue
        {
            get
            {
                return this.m_BadRequest_ErrorValue;
            }
        }

        public string BadRequest_Description
        {
            get
            {
                return this.m_BadRequest_Description;
            }
        }

        public bool IsError
        {
            get
            {
                // Classification rests on the enum member's name: a name starting with E counts as
                // an error, so Z9999 is neither an error nor a warning.
                if (this.BadRequest_ErrorCD.ToString().StartsWith("E"))
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsWarning
        {
            get
            {
                // Same rule with the prefix W.
                if (this.BadRequest_ErrorCD.ToString().StartsWith("W"))
                {
                    return true;
                }
                return false;
            }
        }

        public string EditDescriptions
        {
            get
            {
                // Zero entries give an empty string and one entry gives its text alone; longer
                // lists are joined with newlines and no trailing one, e.g. "A(Z9999)", newline,
                // "B(Z9999)".
                if (this.BadRequest_Errors.Length == 0)
                {
                    return string.Empty;
                }
                if (this.BadRequest_Errors.Length == 1)
                {
                    return this.BadRequest_Errors[0].EditDescription;
                }
                StringBuilder iMsg = new StringBuilder();
                iMsg.Append(this.BadRequest_Errors[0].EditDescription);
                for (int i = 1; i < this.BadRequest_Errors.Length; i++)
                {
                    iMsg.Append(Environment.NewLine);
                    iMsg.Append(this.BadRequest_Errors[i].EditDescription);
                }
                return iMsg.ToString();
            }
        }

        public BadRequest_Error[] BadRequest_Errors
        {
            get
            {
                // Built once from the parsed body's Errors and then reused; the array keeps that
                // collection's order.
                if (m_BadRequest_Errors == null)
                {
                    List<BadRequest_Error> iList = new List<BadRequest_Error>();
                    foreach (JsonBadRequestMember iJsonBadRequestMember in this.m_JsonErrorInfo.Errors)
                    {
                        iList.Add(new BadRequest_Error(this.m_BRGResultInfo, iJsonBadRequestMember));
                    }
                    m_BadRequest_Errors = iList.ToArray();
                }
                return m_BadRequest_Errors;
            }
        }
    }
}
