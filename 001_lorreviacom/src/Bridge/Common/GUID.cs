using System;

namespace lorrevia.com.Bridge.Common
{
    public class GUID
    {
        /// <summary>
        /// 32 hexadecimal digits without separators, so the result fits in a file name.
        /// </summary>
        public static string GetGUID()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
