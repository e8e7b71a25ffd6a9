using System;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.Bridge.Rest
{
    /// <summary>
    /// A reply that the caller cannot use; the text names the URL, method, status and body.
    /// </summary>
    public class BRGRestException : UserException
    {
        public BRGResultInfo BRGResultInfo { get; private set; }

        public BRGRestException(BRGResultInfo inBRGResultInfo)
            : this("Rest API Http Status Error" + Environment.NewLine
                + "URL : " + inBRGResultInfo.RequestUri + "(" + inBRGResultInfo.RequestMethod + ")" + Environment.NewLine
                + "Http Status : " + inBRGResultInfo.HttpStatus + Environment.NewLine
                + inBRGResultInfo.Content, inBRGResultInfo) { }

        public BRGRestException(string inMessage, BRGResultInfo inBRGResultInfo) : base(inMessage)
        {
            BRGResultInfo = inBRGResultInfo;
        }
    }
}
