using System.Reflection;
using System.Resources;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Message texts by code from a resource of this library: the resource named in the namespace
    /// of the class made (e.g. UCSRelayResource("UCSRelaySRV") reads
    /// lorrevia.com.UCS.Relay.Resource.UCSRelaySRV). A message's key is "msg" and its code; its
    /// {0}.. placeholders take the values.
    /// </summary>
    public class ResourceBase
    {
        private readonly ResourceManager m_ResourceManager;

        /// <summary>
        /// The resource named after the assembly, e.g. the program's own exe name.
        /// </summary>
        public ResourceBase(Assembly inCallingAssembly) : this(inCallingAssembly.GetName().Name) { }

        public ResourceBase(string inResourceName)
        {
            m_ResourceManager = new ResourceManager(GetType().Namespace + "." + inResourceName, GetType().Assembly);
        }

        public ResourceBase(object inCallingObject) : this(inCallingObject.GetType().Assembly) { }

        /// <summary>
        /// The text of the code with its values; a code the resource lacks gives the code and the
        /// values.
        /// </summary>
        public string GetMessage(int inMessageCD, params string[] inMessageValues)
        {
            string _Format = m_ResourceManager.GetString("msg" + inMessageCD);
            if (_Format == null)
            {
                return "(" + inMessageCD + ") " + string.Join(" / ", inMessageValues);
            }
            return string.Format(_Format, inMessageValues);
        }
    }
}
