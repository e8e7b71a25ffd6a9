using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// The endpoint a TCP port watch connects to.
    /// </summary>
    public class TCPPortInfo
    {
        public string FQDN { get; set; }
        public int PortNumber { get; private set; }
        /// <summary>What the port serves, as the watch settings name it.</summary>
        public string PortType { get; private set; }

        public TCPPortInfo(string inFQDN, int inPortNumber, string inPortType)
        {
            FQDN = inFQDN;
            PortNumber = inPortNumber;
            PortType = inPortType;
        }

        public TCPPortInfo(string inEncodeString)
        {
            BSTRX _BSTRX = new BSTRX(inEncodeString, BSTRX.StringStyle.Plain);
            FQDN = _BSTRX[0];
            PortNumber = int.Parse(_BSTRX[1]);
            PortType = _BSTRX[2];
        }

        public string EncodeString
        {
            get { return new BSTRX(new string[] { FQDN, PortNumber.ToString(), PortType }).Plain; }
        }
    }
}
