using System;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Monitor
{
    // ** メッセージコード
    public class Code_MessageCD
    {
        /// <summary>
        /// A message code is four digits, three digits or letters, and one capital letter
        /// ("0070-010-A"). Codes starting with "99" are the center's, all others general ones.
        /// </summary>
        private const String c_Pattern_MessageCD = "^[0-9]{4,4}-[0-9A-Z]{3,3}-[A-Z]$";

        public enum CheckResultCode
        {
            OK = 0,
            Empty = 100,
            FormatError = 300
        };

        public enum MessageCDTypeCode
        {
            /// <summary>Not a message code.</summary>
            Unknown = 0,
            /// <summary>A code of the watchers; its message takes the record's text.</summary>
            GeneralMessageCD = 100,
            /// <summary>A code defined at the center; its message takes the record's replacement strings.</summary>
            CenterMessageCD = 200
        };

        public static CheckResultCode Check(string inMessageCD, out MessageCDTypeCode outMessageCDType)
        {
            outMessageCDType = MessageCDTypeCode.Unknown;
            if (string.IsNullOrEmpty(inMessageCD))
            {
                return CheckResultCode.Empty;
            }
            if (!CheckMethod.RegularExpression(inMessageCD, c_Pattern_MessageCD, false))
            {
                return CheckResultCode.FormatError;
            }
            outMessageCDType = inMessageCD.StartsWith("99") ? MessageCDTypeCode.CenterMessageCD : MessageCDTypeCode.GeneralMessageCD;
            return CheckResultCode.OK;
        }
    }
}
