namespace lorrevia.com.UCS.Common
{
    public class UCSEnvironments
    {
        public static string SystemCD { get { return "UCS"; } }
    }
}
