using System;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Raised by CryptoP2 when a cipher text does not decode with its key.
    /// </summary>
    public class DecodeException : UserException
    {
        public DecodeException(Exception inInnerException) : base("Decode Error", inInnerException) { }
    }
}
