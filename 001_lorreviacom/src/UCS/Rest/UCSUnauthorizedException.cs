/*
 * Exception type thrown by UCSResultInfo for a 401 Unauthorized response.
 */
using lorrevia.com.Bridge.Rest;

namespace lorrevia.com.UCS.Rest
{
    public class UCSUnauthorizedException : BRGRestException
    {
        public UCSUnauthorizedException(BRGResultInfo inBRGResultInfo) : base(inBRGResultInfo)
        {
        }
    }
}
