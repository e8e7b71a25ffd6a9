/*
 * Defines the exception raised for a UCS REST BadRequest response and the per-entry error record
 * its message is built from. BadRequest_Error turns one member of the parsed error body into an
 * error code and a description. UCSResultInfo collects those entries and carries them inside
 * UCSBadRequestException.
 */
using lorrevia.com.Bridge.Rest;
using lorrevia.com.Bridge.Json;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Rest
{
    public class UCSBadRequestException : BRGRestException
    {
        public UCSResultInfo UCSResultInfo { get; private set; }
        /// <summary>
        /// Keeps the whole UCS result so a catcher can read its error code and entries, while the
        /// base receives only the underlying BRGResultInfo.
        /// </summary>
        public UCSBadRequestException(string inMessage, UCSResultInfo inUCSRestInfo)
            : base(inMessage, inUCSRestInfo.BRGResultInfo)
        {
            this.UCSResultInfo = inUCSRestInfo;
        }
    }

    public class BadRequest_Error
    {
        private UCS.Common.BadRequest_ErrorCD m_BadRequest_ErrorCD;
        private string m_BadRequest_Description;

        public UCS.Common.BadRequest_ErrorCD BadRequest_ErrorCD
        {
            get
            {
                return m_BadRequest_ErrorCD;
            }
        }

        public string BadRequest_Description
        {
            get
            {
                return m_BadRequest_Description;
            }
        }

        public string EditDescription
        {
            get
            {
                // Example: description "Name required" with code Z9999 gives "Name
                // required(Z9999)".
                return this.BadRequest_Description + "(" + BadRequest_ErrorCD.ToString() + ")";
            }
        }

        public BadRequest_Error(BRGResultInfo inBRGResultInfo, JsonBadRequestMember inJsonBadRequestMember)
        {
            // The parse ignores case; a code string with no matching enum member falls back to
            // Z9999.
            if (!EnumMethod.TryParse(inJsonBadRequestMember.ErrorCD, true, out this.m_BadRequest_ErrorCD))
            {
                //IDが不明（RESTサーバーが最新）
                this.m_BadRequest_ErrorCD = UCS.Common.BadRequest_ErrorCD.Z9999;
            }
            this.m_BadRequest_Description = inJsonBadRequestMember.ErrorDescription;
        }
    }
}
