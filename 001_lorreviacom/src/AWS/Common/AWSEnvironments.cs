/*
 * Lazily creates one shared BRGEnvironments for the system code "AWS" and gives every caller that
 * same instance, from which INIAWSEnvironments takes its INI folder.
 */
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.AWS.Common
{
    public class AWSEnvironments
    {
        public static string SystemCD
        {
            get { return "AWS"; }
        }
        public static BRGEnvironments BRGEnvironments
        {
            get
            {
                if (s_BRGEnvironments == null)
                {
                    s_BRGEnvironments = new BRGEnvironments(AWSEnvironments.SystemCD);
                }
                return s_BRGEnvironments;
            }
        }
        private static BRGEnvironments s_BRGEnvironments;
    }
}
