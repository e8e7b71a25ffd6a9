namespace lorrevia.com.UCS.Common
{
    public class UCSEnvironments
    {
        public static string SystemCD { get { return "UCS"; } }

        // The services of the monitoring system, by their Windows service names and their Linux
        // daemon names.
        public static string LeadingServiceName { get { return "UCS Leading Service"; } }
        public static string WatchServiceName { get { return "UCS Watch Service"; } }
        public static string AgentServiceName { get { return "UCS Agent Service"; } }
        public static string ConditionServiceName { get { return "UCS Condition Service"; } }
        public static string WatchServiceName_Linux { get { return "ucswatchd"; } }
        public static string AgentServiceName_Linux { get { return "ucsagentd"; } }
        public static string ConditionServiceName_Linux { get { return "ucsconditiond"; } }
    }
}
