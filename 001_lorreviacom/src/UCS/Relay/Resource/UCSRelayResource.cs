using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Relay.Resource
{
    /// <summary>
    /// The message texts of a relay program, from the resource named after it (its c_MyName).
    /// </summary>
    public class UCSRelayResource : ResourceBase
    {
        public UCSRelayResource(string inResourceName) : base(inResourceName) { }
    }
}
