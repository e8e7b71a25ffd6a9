using System.Resources;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Descriptive texts of the library, from its own resource BridgeCommon.
    /// </summary>
    public class ResourceDescription
    {
        private static readonly ResourceManager s_ResourceManager = new ResourceManager("lorrevia.com.Bridge.Common.BridgeCommon", typeof(ResourceDescription).Assembly);

        public static string GetMessage(string inKey)
        {
            return s_ResourceManager.GetString(inKey);
        }
    }
}
