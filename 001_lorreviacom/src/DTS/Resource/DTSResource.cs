/*
 * Wraps the shared ResourceBase so DTS code can build a resource lookup from an assembly, a
 * resource name or a calling object.
 */
using lorrevia.com.Bridge.Common;
using System.Reflection;

namespace lorrevia.com.DTS.Resource
{
    public class DTSResource : ResourceBase
    {
        public DTSResource(Assembly inCallingAssembly) : base(inCallingAssembly) { }
        public DTSResource(string inResourceName) : base(inResourceName) { }
        public DTSResource(object inCallingObject) : base(inCallingObject) { }
    }
}
