using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Relay.Common
{
    /// <summary>
    /// A return-code list that cannot be used; NotRelay tells which of the two lists it is.
    /// </summary>
    public class ReturnCodeException : UserException
    {
        public bool NotRelay { get; private set; }

        public ReturnCodeException(string inMessage, bool inNotRelay) : base(inMessage)
        {
            NotRelay = inNotRelay;
        }
    }
}
