namespace lorrevia.com.Bridge.Common
{
    public class BRGEnvironments_Service
    {
        /// <summary>
        /// The relay service's name, as its ServiceBase names itself.
        /// </summary>
        public const string UCSRelaySRV = "UCS Relay Service";

        /// <summary>
        /// A start argument that makes a service wait its quick start seconds instead of the boot
        /// ones.
        /// </summary>
        public const string Argument_QuickStart = "QuickStart";
    }
}
