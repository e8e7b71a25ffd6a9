using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// A placeholder of a message text (e.g. "%CPUName%") and the value that replaces it.
    /// </summary>
    public class AlterString
    {
        public string Key { get; private set; }
        public string Value { get; private set; }

        public AlterString(string inKey, string inValue)
        {
            Key = inKey;
            Value = inValue;
        }

        /// <summary>
        /// Reads the form EncodeString writes.
        /// </summary>
        public AlterString(string inEncodeString)
        {
            BSTRX _BSTRX = new BSTRX(inEncodeString, BSTRX.StringStyle.Plain);
            Key = _BSTRX[0];
            Value = _BSTRX[1];
        }

        public string EncodeString
        {
            get { return new BSTRX(new string[] { Key, Value }).Plain; }
        }
    }
}
