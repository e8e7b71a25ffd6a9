using System;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// An error whose message is meant for the user; other exceptions are shown with their type
    /// and stack trace.
    /// </summary>
    public class UserException : Exception
    {
        public UserException(string inMessage) : base(inMessage) { }
        public UserException(string inMessage, Exception inInnerException) : base(inMessage, inInnerException) { }

        public static string GetExceptionMessage(Exception inException)
        {
            if (inException is UserException)
            {
                return inException.Message;
            }
            return inException.ToString();
        }
    }
}
