using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Json
{
    /// <summary>
    /// The 400 error codes of the messaging API.
    /// </summary>
    public static class MessagingErrorCode
    {
        /// <summary>The owner or message was not found.</summary>
        public const BadRequest_ErrorCD HREST9202 = BadRequest_ErrorCD.E9202;
        /// <summary>The owner does not take notifications.</summary>
        public const BadRequest_ErrorCD HREST9232 = BadRequest_ErrorCD.E9232;
    }
}
