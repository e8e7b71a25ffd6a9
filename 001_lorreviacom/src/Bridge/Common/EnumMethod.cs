using System;

namespace lorrevia.com.Bridge.Common
{
    public class EnumMethod
    {
        /// <summary>
        /// Like Enum.TryParse, but only a name or value that the enum defines succeeds.
        /// </summary>
        public static bool TryParse<TEnum>(string inString, bool inIgnoreCase, out TEnum outValue) where TEnum : struct
        {
            return Enum.TryParse(inString, inIgnoreCase, out outValue) && Enum.IsDefined(typeof(TEnum), outValue);
        }
    }
}
